// Stand-in for the M2Mqtt library, which no registry here serves: the code only
// imports these namespaces and calls nothing of them.
namespace uPLibrary.Networking.M2Mqtt { }
namespace uPLibrary.Networking.M2Mqtt.Messages { }
namespace M2Mqtt { }
namespace M2Mqtt.Messages { }

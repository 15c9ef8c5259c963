// FrmWlanConfig imports this namespace and uses nothing of it.
namespace DeviceFinder.Properties { }

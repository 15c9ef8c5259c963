#!/bin/bash
# LAN stand-in: the maker's devices and servers on this machine only.  Runs CMD in a
# private network namespace joined by a veth pair to a second one that holds the devices
# (stubs/DeviceStub: a PL600 at 10.200.0.11, a PL700 at .12, a TD panel at .13), Debian's
# sshd on the two Linux devices (each chrooted into its own root under $DF_LAN), the TD
# panel's FTP and the upgrade server (pyftpdlib, at .20 as ftp.jalvinex.net).  No broadcast leaves the namespaces.  Usage (root): stubs/lan.sh CMD...
set -u
umask 022
here=$(cd "$(dirname "$0")" && pwd)
pc=dfpc$$ dev=dfdev$$
export DF_LAN=/srv/devicefinder-lan
pids=()
cleanup() {
    kill "${pids[@]}" 2>/dev/null
    wait
    ip netns del $pc; ip netns del $dev; rm -rf /etc/netns/$pc
}
trap cleanup EXIT
ip netns add $pc && ip netns add $dev || exit 1
ip -n $pc link set lo up; ip -n $dev link set lo up
ip link add dfa$$ netns $pc type veth peer name dfb$$ netns $dev
ip -n $pc addr add 10.200.0.1/24 dev dfa$$
ip -n $pc link set dfa$$ up
ip -n $pc route add default dev dfa$$
for a in 2 11 12 13 20; do ip -n $dev addr add 10.200.0.$a/24 dev dfb$$; done
ip -n $dev link set dfb$$ up
mkdir -p /etc/netns/$pc
printf '127.0.0.1 localhost\n10.200.0.20 ftp.jalvinex.net\n' > /etc/netns/$pc/hosts

# the Linux devices' roots, made afresh
rm -rf $DF_LAN && mkdir -p $DF_LAN
for d in pl600 pl700; do
    r=$DF_LAN/$d
    mkdir -p $r/bin $r/home/user $r/tmp $r/var/lib/dpkg/info $r/var/opt/codesys/PlcLogic $r/data/plc/Retain_data
    mkdir -p $r/dev && mknod -m 666 $r/dev/null c 1 3
    cp /bin/busybox $r/bin/
    for a in $(busybox --list); do [ -e $r/bin/$a ] || ln -s busybox $r/bin/$a; done
    cp -a $here/device-root/. $r/
    touch $r/var/lib/dpkg/status
    printf 'root:x:0:0::/root:/bin/sh\nuser:x:0:0::/home/user:/bin/sh\nPL600:x:1000:1000::/data:/bin/sh\nPL700:x:1001:1001::/data:/bin/sh\n' > $r/etc/passwd
    printf 'root:x:0:\nuser:x:0:\nPL600:x:1000:\nPL700:x:1001:\n' > $r/etc/group
    printf '[Jalvinex]\nModel = %s\n' $d > $r/etc/device.info
done
echo HW-0001 > $DF_LAN/pl600/data/plc/HardwareID.txt
echo licence > $DF_LAN/pl600/data/plc/axel.lic
for f in log.txt project.bin project.sym.xml Retain_data/retain.dat; do echo x > $DF_LAN/pl600/data/plc/$f; done
echo licence > $DF_LAN/pl700/var/opt/codesys/codesys.lic
echo app > $DF_LAN/pl700/var/opt/codesys/PlcLogic/app.app

# the upgrade server's files
up=$DF_LAN/upgrade
mkdir -p $up/Linux/PL600/{RuntimeUpgrade,System,Tools} $up/Linux/PL700/{RuntimeUpgrade,System,Tools,Packages}
/usr/bin/python3 -c "import zipfile,sys; z=zipfile.ZipFile(sys.argv[1],'w'); z.writestr('LLExec','#!/bin/sh\n'); z.writestr('version.txt','2.0\n'); z.close()" $up/Linux/PL600/RuntimeUpgrade/LLExec-2.0.zip
mkdir -p $DF_LAN/deb/DEBIAN $DF_LAN/deb/var/opt/codesys
printf 'Package: codesyscontrol\nVersion: 4.9\nArchitecture: all\nMaintainer: stand-in\nDescription: stand-in runtime\n' > $DF_LAN/deb/DEBIAN/control
echo 4.9 > $DF_LAN/deb/var/opt/codesys/version.txt
dpkg-deb -Zgzip --root-owner-group --build $DF_LAN/deb $up/Linux/PL700/RuntimeUpgrade/codesyscontrol_4.9_all.deb >/dev/null
for m in PL600 PL700; do echo os > $up/Linux/$m/System/$m-OS-2.0.swu; echo tool > $up/Linux/$m/Tools/$m-Tools-1.0.zip; done
echo package > $up/Linux/PL700/Packages/Example-1.0.package
mkdir -p $DF_LAN/td/Upgrade && echo old > $DF_LAN/td/Upgrade/old.bin

# sshd: user `user` (uid 0) with the code's password, chrooted by the address it reached
mkdir -p /run/sshd
id user >/dev/null 2>&1 || useradd -o -u 0 -g 0 -M -d /home/user -s /bin/sh user
echo 'user:<SSH_PASSWORD>' | chpasswd
ssh-keygen -q -t ed25519 -N '' -f $DF_LAN/ssh_host_ed25519_key
cat > $DF_LAN/sshd_config <<EOF
ListenAddress 10.200.0.11
ListenAddress 10.200.0.12
HostKey $DF_LAN/ssh_host_ed25519_key
UsePAM no
PasswordAuthentication yes
PermitRootLogin yes
Subsystem sftp internal-sftp
Match LocalAddress 10.200.0.11
    ChrootDirectory $DF_LAN/pl600
Match LocalAddress 10.200.0.12
    ChrootDirectory $DF_LAN/pl700
EOF

ip netns exec $dev /usr/sbin/sshd -D -f $DF_LAN/sshd_config -E $DF_LAN/sshd.log & pids+=($!)
ip netns exec $dev /usr/bin/python3 -m pyftpdlib -i 10.200.0.20 -p 21 -u upgrade -P '<FTP_PASSWORD>' -d $up > $DF_LAN/ftp-upgrade.log 2>&1 & pids+=($!)
ip netns exec $dev /usr/bin/python3 -m pyftpdlib -i 10.200.0.13 -p 21 -w -u jalvinex -P FTP_PASSWORD_PLACEHOLDER -d $DF_LAN/td > $DF_LAN/ftp-td.log 2>&1 & pids+=($!)
ip netns exec $dev mono $here/DeviceStub/bin/Debug/net48/DeviceStub.exe PL600:10.200.0.11:$DF_LAN/pl600 PL700:10.200.0.12:$DF_LAN/pl700 TD:10.200.0.13:$DF_LAN/td > $DF_LAN/devices.log 2>&1 & pids+=($!)
sleep 2
ip netns exec $pc "$@"

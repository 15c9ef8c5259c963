#!/bin/sh
# Stand-in for the PL700's CODESYS backup script: "backup" writes the runtime's folder
# (licence files included) as a .tgz into BACKUPDIR.
[ "$1" = backup ] || exit 1
cd "$ROOTDIR" && tar czf "$BACKUPDIR/codesys-$(date +%Y%m%d%H%M%S).tgz" var/opt/codesys

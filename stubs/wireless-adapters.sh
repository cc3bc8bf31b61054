#!/bin/sh
# Stand-in for network adapters, which this machine lacks. Runs a command in private mount and
# network namespaces, with one interface for each adapter given and a tmpfs over /sys/class/net
# holding them, each given as the line its device/uevent holds:
#   stubs/wireless-adapters.sh [[wired:]UEVENT_LINE ...] -- COMMAND [ARG ...]
#   stubs/wireless-adapters.sh PCI_ID=168C:0030 wired:PRODUCT=bda/8179/0 -- mono cfWPSEnabler.exe
# Adapters are wireless, named wlan0, wlan1, ... with a wireless/ folder, so that mono lists them
# as Wireless80211; one marked wired: is named eth0, eth1, ... without it. Each interface is one
# end of a veth pair whose other end, peer0, peer1, ..., has no entry in /sys/class/net. Needs
# root, for unshare and ip from iproute2.
set -e
if [ -z "$WIRELESS_ADAPTERS_NS" ]; then
	WIRELESS_ADAPTERS_NS=1 exec unshare -m -n sh "$0" "$@"
fi
unset WIRELESS_ADAPTERS_NS
mount -t tmpfs tmpfs /sys/class/net
i=0
while [ $# -gt 0 ] && [ "$1" != "--" ]; do
	case "$1" in
	wired:*) name=eth$i; uevent=${1#wired:} ;;
	*) name=wlan$i; uevent=$1; mkdir -p "/sys/class/net/$name/wireless" ;;
	esac
	ip link add "$name" type veth peer name "peer$i"
	mkdir -p "/sys/class/net/$name/device"
	echo "$uevent" > "/sys/class/net/$name/device/uevent"
	i=$((i + 1))
	shift
done
[ "$1" = "--" ] && shift
exec "$@"

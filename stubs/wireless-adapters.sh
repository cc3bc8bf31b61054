#!/bin/sh
# Stand-in for wireless adapters, which this machine lacks. Runs a command in a private mount
# namespace with a tmpfs over /sys/class/net holding the adapters given, each as the line its
# device/uevent holds, and each with a wireless/ folder:
#   stubs/wireless-adapters.sh [UEVENT_LINE ...] -- COMMAND [ARG ...]
#   stubs/wireless-adapters.sh PCI_ID=168C:0030 PRODUCT=bda/8179/0 -- mono cfWPSEnabler.exe
# The first adapter takes the name of an interface the kernel has, so that mono lists it (as
# Wireless80211, since /sys/class/net/<name>/wireless exists); the rest get made-up names wlan1,
# wlan2, ... Needs root, for unshare -m.
set -e
if [ -z "$WIRELESS_ADAPTERS_NS" ]; then
	WIRELESS_ADAPTERS_NS=1 exec unshare -m sh "$0" "$@"
fi
unset WIRELESS_ADAPTERS_NS
kernel_name=$(ls /sys/class/net | grep -vx lo | head -n 1)
mount -t tmpfs tmpfs /sys/class/net
i=0
while [ $# -gt 0 ] && [ "$1" != "--" ]; do
	if [ $i -eq 0 ]; then name=${kernel_name:-lo}; else name=wlan$i; fi
	mkdir -p "/sys/class/net/$name/wireless" "/sys/class/net/$name/device"
	echo "$1" > "/sys/class/net/$name/device/uevent"
	i=$((i + 1))
	shift
done
[ "$1" = "--" ] && shift
exec "$@"

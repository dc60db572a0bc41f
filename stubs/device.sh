#!/bin/bash
# Stand-in for the target device, not the real hardware. socat makes a virtual serial line
# whose port path (argument 1, default in the temp folder) DeviceManager opens as its port name.
# Each "rhi;" is answered with "thi <DEVICE_INFO>;"; every command received is printed, and
# nothing else is answered.
if [ "$1" = --answer ]; then
    while IFS= read -r -d ';' command; do
        command=$(printf '%s' "$command" | tr -d '\r\n\t')
        echo "device got: $command;" >&2
        if [ "$command" = rhi ]; then
            printf 'thi %s;' "${DEVICE_INFO:-DeviceStandIn 1.0}"
        fi
    done
    exit
fi
port=${1:-${TMPDIR:-/tmp}/ttyDevice}
echo "device stand-in on port $port" >&2
exec socat pty,raw,echo=0,link="$port" EXEC:"$0 --answer"

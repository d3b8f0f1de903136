#!/bin/sh
# STAND-IN for the GPS receiver on a serial port. It makes a pseudo-terminal (socat) linked as
# COM<n> in the working folder, where the yield mapper opens "COM<n>", and writes the NMEA
# sentences of a file into it, one line every few seconds, over and over, until it is stopped.
# Stopping it takes the port away, as unplugging the receiver does.
# usage: gps-receiver.sh <port number> <file of NMEA sentences> [seconds between sentences]
if [ "$1" = "--feed" ]; then
    while :; do
        while IFS= read -r line; do
            printf '%s\r\n' "$line" || exit 0
            sleep "$3"
        done < "$2"
    done
fi
[ $# -ge 2 ] || { echo "usage: $0 <port number> <file of NMEA sentences> [seconds]" >&2; exit 2; }
exec socat pty,link="COM$1",raw,echo=0 SYSTEM:"sh '$0' --feed '$2' ${3:-1}"

#!/bin/bash
# Stand-in for a printer: starts CUPS (Debian's cups) and sets up its PDF printer (cups-pdf) as
# the default, so that printing writes a PDF (into ~/PDF). Needs the packages cups and cups-pdf.
set -e
service cups start >/dev/null 2>&1 || /usr/sbin/cupsd
for i in $(seq 1 20); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
lpstat -d

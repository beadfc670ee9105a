#!/usr/bin/env bash
# Stand-in for a printer: starts CUPS if it is not running and makes a cups-pdf queue, PDF,
# the default printer, so that Mono's print preview renders pages. Needs root and the
# packages cups and printer-driver-cups-pdf.
set -e
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 30); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 1; done
lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_noopt.ppd 2>/dev/null
lpadmin -d PDF

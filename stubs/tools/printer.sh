#!/bin/bash
# The printer: not a stand-in but Debian's CUPS with the cups-pdf virtual printer (packages cups,
# printer-driver-cups-pdf), which Mono's printing finds through libcups. Run by run.sh and by build.sh before
# the tests: starts cupsd when it is not running and, when there is no default destination, adds the cups-pdf
# queue "PDF" and makes it the default. A printed page becomes a PDF in cups-pdf's Out folder
# (/etc/cups/cups-pdf.conf: ~/PDF of the printing user's passwd home, /root/PDF for root).
if command -v cupsd >/dev/null; then
  if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    cupsd 2>/dev/null
    for i in $(seq 50); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.1; done
  fi
  if ! lpstat -d 2>/dev/null | grep -q "default destination:"; then
    lpstat -v PDF >/dev/null 2>&1 ||
      lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd </dev/null 2>/dev/null
    lpadmin -d PDF </dev/null 2>/dev/null
  fi
fi
exit 0

#!/bin/bash
# Stand-in for the fax printer driver's installer, which can't be had here: makes the CUPS queue
# that the fax client prints to, whose backend (cloudfax, beside this script) writes each job as a
# fax TIF into the watched folder. Run as root: bash install.sh <watched_dir> [printer_name]
# (printer_name defaults to CloudFaxPrinter, the client's PRINTERNAME). FaxPrinterInstall.exe
# runs it with both taken from the client's config.
set -e
dir=${1:?usage: install.sh <watched_dir> [printer_name]}
name=${2:-CloudFaxPrinter}
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$dir"
# Mode 0700 makes CUPS run the backend as root, so it may write anywhere.
install -m 0700 -o root -g root "$here/cloudfax" /usr/lib/cups/backend/cloudfax
pgrep -x cupsd >/dev/null || cupsd
for _ in $(seq 50); do lpstat -r >/dev/null 2>&1 && break; sleep 0.2; done   # until the scheduler answers
lpadmin -p "$name" -E -v "cloudfax:$(cd "$dir" && pwd)" -P /usr/share/ppd/cupsfilters/Generic-PDF_Printer-PDF.ppd

#!/bin/sh
# Stand-in for the Windows programs CalveTix starts by name: Excel (EXCEL.EXE), the text editor
# (notepad.exe), the browser (IExplore.exe) and the maker's companion programs of [APPS]
# (RigControl.exe, LogConverter.exe, ZKS.exe, QSL_Printer.exe, LogAnalyzer.exe). stubs/build copies it
# under each of these names. It reports what it was given: "<name> <arguments>" is printed and appended
# to $CALVETIX_HOSTS_LOG (default $HOME/calvetix_hosts.log), then each file or file:/// argument is
# reported as found or missing.
LOG=${CALVETIX_HOSTS_LOG:-$HOME/calvetix_hosts.log}
printf '%s %s\n' "$(basename "$0")" "$*" | tee -a "$LOG"
for a in "$@"; do
  f=$(printf '%s' "$a" | sed 's/"//g; s#^file:///*#/#; s/#.*//; s#\\#/#g')
  case "$f" in /*) [ -e "$f" ] && printf '  found %s\n' "$f" || printf '  missing %s\n' "$f" ;; esac
done | tee -a "$LOG"

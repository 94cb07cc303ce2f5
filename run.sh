#!/bin/bash
# Starts a program from out/ under Mono, inside Xvfb when no display is set.
#   ./run.sh          the main program (out/Veltetec.exe)
#   ./run.sh ocr ARGS the OCR program (out/OCR/OCR.exe)
bash "$(dirname "$0")/stubs/tools/printer.sh"   # cupsd and a cups-pdf queue as the printer
cd "$(dirname "$0")/out"
export FONTCONFIG_FILE="$PWD/fonts.conf"   # maps the forms' CJK font names (fonts-arphic-uming)
export MONO_REGISTRY_PATH="$PWD/registry"   # Mono's registry: the one shipped under stubs/registry
exe=Veltetec.exe
if [ "$1" = ocr ]; then shift; cd OCR; exe=OCR.exe; fi
if [ -z "$DISPLAY" ]; then exec xvfb-run -a -s "-screen 0 1280x1024x24" mono $exe "$@"; fi
exec mono $exe "$@"

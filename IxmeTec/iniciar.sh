#!/bin/bash
# Inicia o IxmeTec.exe no Linux: compila, instala (instalar.sh), prepara o banco (stubs/OleDb/db.sh) e o ambiente
# e inicia o programa com os arquivos dados (sem arquivos: os monitores).
set -e
raiz=$(cd "$(dirname "$0")/.." && pwd)
dotnet build -nologo -v q "$raiz/IxmeTec.slnx" >/dev/null
bash "$raiz/IxmeTec/instalar.sh"
bash "$raiz/stubs/OleDb/db.sh"

export MONO_IOMAP=all LANG=pt_BR.UTF-8
export TEMP=${TEMP:-/tmp}
export OUTLOOK_MAILBOX=${OUTLOOK_MAILBOX:-$HOME/Outlook}
export PRINT_SPOOL=${PRINT_SPOOL:-/var/spool/alnevo}
export MONO_EVENTLOG_TYPE=${MONO_EVENTLOG_TYPE:-local:/var/log/alnevo}
mkdir -p "$OUTLOOK_MAILBOX" "$PRINT_SPOOL"
if [ -z "$DISPLAY" ]; then
    Xvfb :98 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    export DISPLAY=:98
fi
exec mono /Alnevo/IxmeTec.exe "$@"

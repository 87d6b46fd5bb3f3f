#!/bin/bash
# Instala o que foi compilado como o Mono mapeia os caminhos do Windows (MONO_IOMAP=all): C:\Alnevo\ é /Alnevo/ e o
# atalho "Enviar para" SendTo\Alnevo.lnk é /Alnevo.lnk, um script que inicia o IxmeTec.exe com os arquivos.
set -e
raiz=$(cd "$(dirname "$0")/.." && pwd)
mkdir -p /Alnevo
cp -r "$raiz/IxmeTec/bin/Debug/net48/." /Alnevo/
cp "$raiz/Dependencias/bin/Debug/net48/Dependencias.dll" /Alnevo/
# Iniciado pelo instalador como C:\Alnevo\IxmeTec.exe, o Mono procura a configuração com esse nome.
ln -sf IxmeTec.exe.config '/Alnevo/C:\Alnevo\IxmeTec.exe.config'
printf '#!/bin/sh\nexec mono /Alnevo/IxmeTec.exe "$@"\n' > /Alnevo.lnk
chmod +x /Alnevo.lnk

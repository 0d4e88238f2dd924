#!/usr/bin/env bash
# Records the STAND-IN Excel (stubs/Excel) as installed, the way Office's setup does: the Path
# value of HKLM\SOFTWARE\Microsoft\Office\12.0\Excel\InstallRoot, which mdMain.checkExcelInstall
# reads. Mono keeps HKLM as values.xml files under /etc/mono/registry/LocalMachine, key names in
# lower case; writing there takes root.
set -euo pipefail
root=$(cd "$(dirname "$0")/Excel" && pwd)
key=/etc/mono/registry/LocalMachine/software/microsoft/office/12.0/excel/installroot
mkdir -p "$key"
cat > "$key/values.xml" <<XML
<values>
<value name="Path"
type="string">$root/</value>
</values>
XML

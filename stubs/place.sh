#!/bin/bash
# Places the stand-ins for outside code beside the built fax client (see each file's top):
#   bash stubs/place.sh <exe_dir> <systemdrive_dir>
# Run after `dotnet build` of everything (ABCpdf.dll and ThoughtWorks.QRCode.dll come with the
# client's build; FaxTools.exe from stubs/tools). Builds the native libraries with gcc (libtiff
# for CxModule), copies the helper programs under the names the client starts, the updater into
# <systemdrive_dir> (%SystemDrive%), and the printer installer's files into <exe_dir>/printer.
set -e
exe=${1:?usage: place.sh <exe_dir> <systemdrive_dir>}
sd=${2:?usage: place.sh <exe_dir> <systemdrive_dir>}
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$exe" "$sd" "$exe/printer"

# Native stand-ins, mapped to by <dllmap> in the client's config (App.config) and, for the
# framework library's winspool.drv, in its own config written here.
gcc -shared -fPIC -O2 -o "$exe/libuser32.so" "$here/native/user32.c"
gcc -shared -fPIC -O2 -o "$exe/libwinspool.so" "$here/native/winspool.c"
gcc -shared -fPIC -O2 -o "$exe/libcxmodule.so" "$here/native/cxmodule.c" -ltiff
cat > "$exe/CloudFax.Quamevel.Framework.dll.config" <<'CFG'
<!-- Written by stubs/place.sh: maps the framework's winspool.drv to the stand-in beside it. -->
<configuration>
  <dllmap dll="i:winspool.drv" target="libwinspool.so" os="!windows"/>
</configuration>
CFG

# The ABCpdf engine files the client checks for; the stand-in needs no engine.
for f in ABCpdf12-32.dll ABCpdf12-64.dll; do
    echo "Stand-in for the ABCpdf 12 native engine, which can't be had here; ABCpdf.dll (stubs/ABCpdf) renders without it." > "$exe/$f"
done

# The helper programs: one program, switched on its name.
tools=$here/tools/bin/Debug/net48/FaxTools.exe
for n in FaxViewer FaxScan FaxPrinterInstall; do
    cp "$tools" "$exe/$n.exe"
done
cp "$tools" "$sd/FaxUpdater.exe"
cp "$here/printer/install.sh" "$here/printer/cloudfax" "$exe/printer/"

# The default fax cover's preview, shown by frmCover: drawn from stubs/cover/cover.ps.
gs -q -dSAFER -dBATCH -dNOPAUSE -sDEVICE=png16m -r50 -sOutputFile="$exe/333AB71868D54D3DB4A822FCAEB30DCB.png" "$here/cover/cover.ps"

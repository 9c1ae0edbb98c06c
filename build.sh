#!/bin/bash
# Builds the whole suite into out/ (the installation folder: the launcher at its top, each tool in its
# sub-folder) and the native stand-ins from stubs/ beside the programs that load them.
set -e
cd "$(dirname "$0")"
dotnet build Suite.slnx -nologo -v:q -clp:ErrorsOnly
for lib in HistoryExtractor wininet; do
    gcc -shared -fPIC -O2 -o "out/lib$lib.so" "stubs/$lib/$lib.c"
done
for dir in "out/LID57x History extractor" tests/bin; do
    [ -d "$dir" ] && cp out/libHistoryExtractor.so "$dir/"
done
[ -d tests/bin ] && cp out/libwininet.so tests/bin/
# The update server's stand-in answers for the vendor's host over TLS with a certificate made here once
# (not kept in the repository); the tests' home (out/home) trusts it.
if [ ! -f out/stubs/UpdateServer.pfx ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=downloads.vendor.example" \
        -addext "subjectAltName=DNS:downloads.vendor.example" -keyout out/stubs/UpdateServer.key -out out/stubs/UpdateServer.pem 2>/dev/null
    openssl pkcs12 -export -in out/stubs/UpdateServer.pem -inkey out/stubs/UpdateServer.key -out out/stubs/UpdateServer.pfx \
        -passout pass: -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1
fi
HOME="$PWD/out/home" cert-sync --quiet --user out/stubs/UpdateServer.pem
[ -d tests/bin ] && cp out/stubs/UpdateServer.pfx tests/bin/
# What the installer writes into the registry (HKLM\SOFTWARE\Cysavex ID\LID57x toolbox\Version):
# a Mono registry folder for the run, named by MONO_REGISTRY_PATH.
mkdir -p out/registry
cp -r stubs/registry/. out/registry/

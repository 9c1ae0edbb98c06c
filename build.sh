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
# What the installer writes into the registry (HKLM\SOFTWARE\Cysavex ID\LID57x toolbox\Version):
# a Mono registry folder for the run, named by MONO_REGISTRY_PATH.
mkdir -p out/registry
cp -r stubs/registry/. out/registry/

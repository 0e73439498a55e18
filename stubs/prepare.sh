# Sourced (.) by start.sh and by the README's test command: prepares what Windows has and this host
# lacks. It builds the explorer stand-in into stubs/bin as explorer, with explorer.exe linked to it,
# puts it and the taskkill stand-in on PATH, and creates in Mono's registry the Run key (HKCU) and,
# where it can be written, the Winlogon key (HKLM).
# Run from the repository's root, or with stubs set to this folder.
stubs=${stubs:-$(pwd)/stubs}
mkdir -p "$stubs/bin"
[ "$stubs/bin/explorer" -nt "$stubs/explorer.c" ] || cc -O2 -o "$stubs/bin/explorer" "$stubs/explorer.c"
ln -sf explorer "$stubs/bin/explorer.exe"
export PATH="$stubs/bin:$stubs:$PATH"
mkdir -p "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"
mkdir -p "/etc/mono/registry/LocalMachine/software/microsoft/windows nt/currentversion/winlogon" 2>/dev/null || true

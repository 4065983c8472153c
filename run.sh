#!/usr/bin/env bash
# Installs what the project needs, builds it and runs it: ./run.sh test | start | example
set -euo pipefail
cd "$(dirname "$0")"

packages="mono-complete libgdiplus xvfb xauth xdg-utils espeak-ng openssl gcc libc6-dev fonts-liberation2"
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
export MONO_EVENTLOG_TYPE="local:${TMPDIR:-/tmp}/security-eventlog"
export FONTCONFIG_FILE="$PWD/stubs/fonts/fonts.conf"

install_missing() {
  local missing=""
  for package in $packages; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
  done
  if [ -n "$missing" ]; then
    local sudo=""
    [ "$(id -u)" -eq 0 ] || sudo="sudo"
    $sudo apt-get update -qq
    DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq $missing >/dev/null
  fi
}

build() {
  dotnet build Security.sln -nologo -v quiet
}

case "${1:-}" in
  test)
    install_missing
    build
    # The tests keep their certificates and settings in a data folder of their own.
    export XDG_DATA_HOME="$(mktemp -d)"
    status=0
    for tests in tests/*/bin/Debug/net48/*.Tests.dll; do
      xvfb-run -a mono "$runner" "$tests" -noshadow -noappdomain -parallel none || status=1
    done
    rm -rf "$XDG_DATA_HOME"
    exit $status
    ;;
  start)
    install_missing
    build
    standin_log="$(mktemp)"
    mono stubs/ModuleStandIn/bin/Debug/net48/ModuleStandIn.exe > "$standin_log" 2>&1 &
    standin=$!
    trap 'kill $standin; rm -f "$standin_log"' EXIT
    for _ in $(seq 50); do
      grep -q "runs until it is stopped" "$standin_log" && break
      kill -0 $standin 2>/dev/null || { cat "$standin_log" >&2; exit 1; }
      sleep 0.2
    done
    cat "$standin_log"
    display=""
    [ -n "${DISPLAY:-}" ] || display="xvfb-run -a"
    $display mono CertificateGenerator/bin/Debug/net48/CertificateGenerator.exe
    ;;
  example)
    install_missing
    build
    # The speech goes to a WAV file unless SPEECH_WAV_FILE is set empty, which plays it.
    export SPEECH_WAV_FILE="${SPEECH_WAV_FILE-${TMPDIR:-/tmp}/security-example.wav}"
    mono example/bin/Debug/net48/LibraryExample.exe
    ;;
  *)
    echo "usage: $0 test | start | example" >&2
    exit 2
    ;;
esac

#!/bin/bash
# Starts the stand-ins on localhost (the feeds in stubs/feeds over http.server on port 8000, the mail
# server in stubs/smtp.py on port 2525), then runs the program with mono, or with "test" the tests
# under Xvfb, and stops the stand-ins after.
cd "$(dirname "$0")/.."
[ -f src/bin/Debug/net48/np4.exe ] || dotnet build src
python3 -m http.server 8000 --bind localhost --directory stubs/feeds >/dev/null 2>&1 & feeds=$!
/usr/bin/python3 stubs/smtp.py & mail=$!
trap 'kill $feeds $mail' EXIT
for port in 8000 2525; do until (: >/dev/tcp/localhost/$port) 2>/dev/null; do sleep 0.2; done; done
if [ "$1" = test ]; then xvfb-run -a dotnet test tests; else mono src/bin/Debug/net48/np4.exe; fi

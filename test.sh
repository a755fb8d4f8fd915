#!/bin/bash
# Builds, starts the element14 API stand-in, then checks each job through the host stand-in.
dotnet build -v q || exit 1
node stubs/element14_api.js &
trap "kill $!" EXIT
sleep 1
passed=0 failed=0
check() { # the text the output must hold, then the arguments
    dotnet run --no-build -- "${@:2}" 2>&1 | grep -qF "$1" && ((++passed)) || { ((++failed)); echo "FAILED: ${*:2}"; }
}
check 'http://www.newark.com/Search?st=A%201%23%26%2B' 'A 1#&+'
check 'No options page' NE555P
check 'Farnell 2317493: LM358DR' lm358
check 'Connection refused' LM358 'Url=http://127.0.0.1:9/'
check 'Farnell 1467580: NE555P' NE555 ''
echo "$passed passed, $failed failed"
((failed == 0))

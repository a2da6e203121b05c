#!/bin/bash
# End-to-end test: builds XPathQuery and runs it on a small XML file.
cd "$(dirname "$0")" && dotnet build src -nologo -v q >/dev/null || exit 1
dir=$(mktemp -d); trap 'rm -rf "$dir"' EXIT; x=$dir/books.xml
echo '<books><book title="A"/><book title="B">Text</book></books>' >"$x"
pass=0 fail=0
check() { # expected output, expected exit code, arguments
  out=$(src/bin/Debug/net10.0/XPathQuery "${@:3}"); rc=$?
  if [ "$out" = "$1" ] && [ $rc = $2 ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: ${*:3}: '$out' exit $rc"; fi
}
check B 0 '/books/book[2]/@title' "$x"
check Text 0 'book[2]/text()' "$x"
check '' 0 'book[3]' "$x"
# the three mistakes
check 'Usage: XpathQuery.exe XPATH FILENAME' 1 book
check 'Invalid xpath' 2 '' "$x"
check "File not found: $dir/none.xml" 3 book "$dir/none.xml"
echo "$pass passed, $fail failed"
[ $fail = 0 ]

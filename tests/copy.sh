#!/usr/bin/env bash
# Runs the built exe as users do and checks the copy it makes.
exe=$(cd "$(dirname "$0")/.." && pwd)/bin/treecopier.exe
dir=$(mktemp -d) && cd "$dir" || exit 1
mkdir -p a/b a/c && echo one > a/x.txt && echo two > a/b/y.txt && echo in > a/c/z.txt
echo top > top.txt && echo late > a/late.txt
# a/x.txt twice and a/gone.txt, which is missing, must not stop the copy of a/b/y.txt.
printf 'a/x.txt\na/x.txt\na/gone.txt\na/b/y.txt\na/c\ntop.txt\n\na/late.txt\n' | MONO_IOMAP=all mono "$exe"
pass=0 fail=0
check() { if "$@"; then pass=$((pass+1)); else fail=$((fail+1)); echo "failed: $*"; fi; }
new=$(ls -d */ | grep -v '^a/$')
check [ "$(echo "$new" | grep -c .)" = 1 ]
new=${new%/}
check diff a/x.txt "$new/a/x.txt"
check diff a/b/y.txt "$new/a/b/y.txt"
check [ -d "$new/a/c" -a -z "$(ls -A "$new/a/c")" ]
check [ ! -e "$new/top.txt" ]
check [ ! -e "$new/a/late.txt" ]
echo "$pass passed, $fail failed"
rm -rf "$dir"
[ "$fail" = 0 ]

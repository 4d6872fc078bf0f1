#!/usr/bin/env bash
# After the build: the Connect that the markup compiler writes for MainWindow.xaml must assign the
# same named elements, in the same order, as the Connect kept by hand in MainWindow.xaml.cs.
set -euo pipefail
cd "$(dirname "$0")/../src"
generated=$(ls -t obj/*/net48/MainWindow.g.cs | head -n 1)
assignment='this\.[A-Za-z0-9_]* = (([A-Za-z0-9_.]*)(target));'
if diff <(grep -o "$assignment" "$generated") <(grep -o "$assignment" MainWindow.xaml.cs); then
    echo "1 passed, 0 failed"
else
    echo "0 passed, 1 failed"
    exit 1
fi

#!/bin/bash
# Checks the four lines UITextCheck prints for hand-made UIText.bin files.
p=$(cd "$(dirname "$0")" && pwd)/src/DProject_vs2022/UITextCheck
pass=0 fail=0
check() {
  cd "$(mktemp -d)"
  printf "$1" > 'C:\GDMO\BDMO\DProject_vs2022\Tool\BinXmlConverter2\bin\Debug\net8.0-windows\DATA\UIText.bin'
  if [ "$(dotnet run --project "$p")" = "$(printf "$2")" ]; then ((pass++)); else ((fail++)); echo "FAIL: $2"; fi
}
check '\2\0\0\0\1\0\0\0\2\0\0\0\2\0\0\0H\0i\0\0\0\0\0\0\0\0\0\3\0\0\0 \0\r\0\n\0' 'Counts=2\nFirstHash=8589934593\nFirstText=Hi\nRoundtrip=len:38/38,firstDiff:-1'
check '\1\0\0\0\5\0\0\0\0\0\0\0\1\0\0\0A\0xy' 'Counts=1\nFirstHash=5\nFirstText=A\nRoundtrip=len:20/18,firstDiff:18'
check '\0\0\0\0' 'Counts=0\nFirstHash=\nFirstText=\nRoundtrip=len:4/4,firstDiff:-1'
echo "$pass passed, $fail failed"
[ $fail = 0 ]

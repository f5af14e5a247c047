#!/usr/bin/env bash
# Builds every project under projects/ and runs every test suite under tests/.
# net10.0 suites run with `dotnet test`; net48 suites (the two Windows Forms
# programs) run with xunit's console runner under Mono and Xvfb.
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
passed=0; failed=0; status=0

for p in projects/*/*.csproj; do
  echo "== build $p"
  dotnet build "$p" --nologo -v:q -clp:ErrorsOnly || status=1
done

for t in tests/*/*.csproj; do
  name=$(basename "$t" .csproj)
  if grep -q '<TargetFramework>net48<' "$t"; then
    echo "== test $t (Mono)"
    dotnet build "$t" --nologo -v:q -clp:ErrorsOnly || { status=1; failed=$((failed+1)); continue; }
    runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net4*/xunit.console.exe 2>/dev/null | head -n 1)
    out=$(xvfb-run -a mono "$runner" "$(dirname "$t")/bin/Debug/net48/$name.dll" -noshadow 2>&1); rc=$?
    echo "$out"
    line=$(echo "$out" | grep -E 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+' | tail -n 1)
    total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/'); fail=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
    if [ -z "$line" ]; then failed=$((failed+1)); status=1; else passed=$((passed+total-fail)); failed=$((failed+fail)); fi
    [ $rc -eq 0 ] || status=1
  else
    echo "== test $t"
    out=$(dotnet test "$t" --nologo -v:q 2>&1); rc=$?
    echo "$out"
    while read -r f p; do passed=$((passed+p)); failed=$((failed+f)); done < <(echo "$out" | sed -nE 's/.*Failed:[[:space:]]*([0-9]+), Passed:[[:space:]]*([0-9]+),.*/\1 \2/p')
    [ $rc -eq 0 ] || status=1
  fi
done
echo "$passed passed, $failed failed"
[ $failed -eq 0 ] || status=1
exit $status

#!/bin/sh
# Runs the start on the mod's defs and counts the lines that each job must leave.
out=$(dotnet run example/Program.cs -- Defs/HLVR.xml)
pass=0 fail=0
check() {
    n=$(echo "$out" | grep -cx "$2")
    if [ "$n" = "$1" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "failed: $2 ($n, not $1)"; fi
}
check 1 'sound HEV_EquipIV .*'
check 1 'sound HEV_EquipValve .*'
check 2 'explosion Smoke 5 .* Bombardment_PreImpact'
check 2 'killed Snark Manhunter'
check 2 'explosion HLVR_AcidBomb 1.9 .*'
check 1 'left HEVSuitIV 1, HEVSuitV 1, CombineThumper 1, Snark 9'
echo "$pass passed, $fail failed"
[ $fail = 0 ]

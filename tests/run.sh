#!/bin/sh
# Counts the lines that each job leaves in what the start prints.
out=$(dotnet run example/Program.cs -- Defs/HLVR.xml)
fail=0
check() { [ "$(echo "$out" | grep -cx "$2")" = $1 ] || { fail=1; echo "failed: $2"; }; }
check 1 'sound HEV_EquipIV .*'
check 1 'sound HEV_EquipValve .*'
check 2 'explosion Smoke 5 .* Bombardment_PreImpact'
check 1 'killed Snark Manhunter'
check 2 'explosion HLVR_AcidBomb 1.9 .*'
check 1 'left HEVSuitIV 1, HEVSuitV 1, CombineThumper 1, Snark 9'
exit $fail

p=$(mktemp)
printf 'one|First:lp=/dev/null:\ntwo:lp=/dev/none:\n' >"$p"
out=$(PRINTCAP=$p dotnet run)
echo "$out" | grep -qx 'one: ready' && echo "$out" | grep -qx 'two: no device'

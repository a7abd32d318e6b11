node stubs/server.js Alice Bob &
trap "kill $!" EXIT
sleep 1
[ "$(echo | dotnet run)" = $'success\nAlice:[player_one] test\nBob:[player_one] test' ] && echo 1 passed, 0 failed

#!/bin/bash
cd "$(dirname "$0")/.."
work=$(mktemp -d)
cp -r src "$work/site"
db=$work/site/App_Data/VideoChat.db
rm -f "$db"
setsid bash start.sh "$work/site" > "$work/log" 2>&1 &
trap "kill -- -$!; rm -rf $work" EXIT
B=http://127.0.0.1:8080/User/VideoChat
get() { curl -s -b "$work/jar" -c "$work/jar" "$@"; }
login() { get -d "UserName=D'Arcy%26Co" -d PassWord=$1 "$B/Default.aspx?action=verify"; }
pass=0 fail=0
ok() { (($? == 0)) && pass=$((pass + 1)) || { fail=$((fail + 1)); echo "FAIL: $1"; }; }
curl -sf --retry 60 --retry-all-errors --retry-delay 1 -o /dev/null $B/BottomPage.aspx
sqlite3 "$db" "INSERT INTO Users VALUES (7, 'D''Arcy&Co', 'pw', '/face.png')"

[[ $(get $B/Default.aspx) == *'alertWin(260,130)'* ]]; ok "login box"
[[ $(login bad) == Fail && $(< $work/jar) != *AUTH* ]]; ok "wrong password"
[[ $(login pw) == Success && $(curl -s 127.0.0.1:8090) == "D'Arcy&Co "* ]]; ok "right password"
[[ $(get $B/Default.aspx) != *'alertWin(260,130)'* ]] && (( $(awk '/AUTH/ { print $5 }' $work/jar) - $(date +%s) > 86000 )); ok "logged in for a day"
[[ $(get "$B/TopPage.aspx?id=1%3C2") == '1&lt;2'*'src="/face.png"'*'>D&#39;Arcy&amp;Co<'* ]]; ok "top bar"
[[ $(get $B/D_VideoChatRoom.aspx) == *'*暂无数据*'* ]]; ok "no halls"
sqlite3 "$db" "INSERT INTO VideoHall VALUES (1, '大厅一');
INSERT INTO VideoRoom VALUES (1, 1, '开放&房', 0, ''), (2, 1, '私密&房', 1, 'pw2'), (3, 2, '别的房', 0, '')"
[[ $(get $B/D_VideoChatRoom.aspx) == *"'D_Rooms.aspx?ID=1' target='Rooms'>大厅一<"* ]]; ok "halls"
rooms=$(get "$B/D_Rooms.aspx?ID=1")
[[ $rooms == *"UserName=D%27Arcy%26Co&ID=1' target='_blank'>开放&amp;房<"*'"D\u0027Arcy&amp;Co",2,1)'*'>私密&amp;房(锁)<'* && $rooms != *别的房* ]]; ok "rooms"
v="$B/D_Rooms.aspx?action=verify&RoomID=2&Password"
[[ $(get $v=pw2) == True && $(get $v=pw) == False ]]; ok "room password"
get -fo /dev/null $B/BottomPage.aspx && get -fo /dev/null $B/D_ChatRoom.aspx; ok "bottom and chat room pages"
echo "$pass passed, $fail failed"
((fail == 0))

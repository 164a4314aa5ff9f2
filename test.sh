#!/bin/bash
# Builds and starts the site on a port of its own, checks its jobs with curl, then stops it.
cd "$(dirname "$0")"
url=http://127.0.0.1:8090
./start.sh 8090 &
site=$!
trap 'kill $site' EXIT
for i in $(seq 120); do curl -sfo /dev/null $url/ && break; sleep 1; done
pass=0 fail=0
check() { if eval "$2"; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; fi; }
has() { grep -q "$1" <<<"$page"; }
get() { page=$(curl -sfL "$@"); }

get $url/; check 'home page' 'has "<h1>Blood Donation"'
get $url/Home/faq; check 'faq page' 'has "<h1>FAQ"'
get $url/Home/contact; check 'contact page' 'has "<h1>Contact"'
get $url/Home/Admin; check 'admin page' 'has "<h1>Admin"'
page=$(curl -s $url/api/values); check 'web api route' 'has "No HTTP resource was found"'

city=City$RANDOM$RANDOM
donor() { page=$(curl -sf $3 -b '' -d "name_=$1$city&bgroup=$2&city=$city&cellno=0300" $url/User/create); }
donor Ali A%2B -L; check 'donor saved' 'has "Record Successfully Added."'
donor Sara A%2B; donor Omar B%2B
get $url/User/donate; check 'message shown once, to the donor only' '! has "Record Successfully Added."'
get "$url/User/find?cname=$city&group=A%2B"
check 'find lists the donors of that city and group' 'has Ali$city && has Sara$city && ! has Omar$city'
get "$url/User/find?cname=Nowhere$city&group=A%2B"; check 'find with no donor' 'has "Record Not Found."'
get $url/User/find; check 'find with no query' '! has "Record Not Found." && ! has "<td>"'
get $url/User/show; check 'show page' 'has "<h1>Donors"'

pw=pw$RANDOM$RANDOM jar=$(mktemp)
sqlite3 src/App_Data/Database1.sqlite ".parameter set :n admin$city" ".parameter set :p $pw" "INSERT INTO admin (name, password) VALUES (:n, :p)"
admin() { page=$(curl -sfL -b $jar -c $jar "$@"); }
admin -d "n=admin$city&password=wrong" $url/Admin/log; check 'wrong password' 'has "<h1>Admin login"'
admin "$url/Admin/log?n=admin$city&password=$pw"; check 'no login from the query string' 'has "<h1>Admin login"'
admin $url/Admin/main; check 'donor list without a session' 'has "<h1>Admin login"'
admin -d "n=admin$city&password=$pw" $url/Admin/log; check 'login lists donors' 'has Ali$city && has Omar$city'
id=$(sed -n "s/.*Ali$city.*name=\"id\" value=\"\([0-9]*\)\".*/\1/p" <<<"$page")
page=$(curl -s -d id=$id -w '%{redirect_url}' $url/Admin/del); check 'delete without a session' 'has /Admin/login'
admin $url/Admin/main; check 'delete without a session keeps the donor' 'has Ali$city'
admin -d id=$id $url/Admin/del; check 'delete' '! has Ali$city && has Sara$city && has Omar$city'
get $url/Admin/Index; check 'admin index page' 'has "<h1>Admin"'
echo GIF89a$city > $jar.gif; echo text > $jar.txt
page=$(curl -s -F a=@$jar.gif -F b=@$jar.txt -w %{redirect_url} $url/User/pic)
check 'upload saves images only' 'has /User/donate && cmp $jar.gif src/Files/${jar##*/}.gif && [ ! -e src/Files/${jar##*/}.txt ]'
rm $jar* src/Files/${jar##*/}.*

echo "$pass passed, $fail failed"
[ $fail = 0 ]

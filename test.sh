#!/usr/bin/env bash
# 构建全部项目并运行全部测试（README 中的测试命令）：
# 单元测试（xunit），再在空闲端口上以新数据库、自己的 HOME 启动一个站点，运行 HTTP 测试（pytest），最后停止站点。
set -uo pipefail
cd "$(dirname "$0")"
root="$(pwd)"
dotnet build RALVIBEX.slnx -nologo -v q || exit 1
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
tmp="$(mktemp -d)"
site_pid=""
cleanup() {
    [ -n "$site_pid" ] && kill "$site_pid" 2>/dev/null && wait "$site_pid" 2>/dev/null
    rm -rf "$tmp"
}
trap cleanup EXIT
mkdir -p "$tmp/home"

# 单元测试：保存的用户设置（试用信息）写在测试自己的 HOME 下
HOME="$tmp/home" mono "$runner" tests/unit/bin/Debug/RALVIBEX.Tests.dll | tee "$tmp/unit.log"
read -r total errors failed <<<"$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*' "$tmp/unit.log" | tr -dc '0-9 ')"
unit_passed=$(( ${total:-0} - ${errors:-1} - ${failed:-0} ))
unit_failed=$(( ${errors:-1} + ${failed:-0} ))

# 新站点：新数据库，自己的 HOME（每次都是新安装），空闲端口
free_port() { python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])'; }
port=$(free_port)
fcgi_port=$(free_port)
mkdir -p "$tmp/site_home"
smtp_port=$(free_port)
SITE="$tmp/site" PORT="$port" FCGI_PORT="$fcgi_port" SMTP_PORT="$smtp_port" SITE_HOME="$tmp/site_home" ./run.sh > "$tmp/run.log" 2>&1 &
site_pid=$!
for i in $(seq 1 120); do
    curl -s -o /dev/null "http://127.0.0.1:$port/Contact.aspx" && break
    sleep 1
done

SITE_URL="http://127.0.0.1:$port/" SITE_DIR="$tmp/site" RUN_LOG="$tmp/run.log" \
    /usr/bin/python3 -m pytest -q -p no:cacheprovider tests/http | tee "$tmp/http.log"
summary="$(tail -n 1 "$tmp/http.log")"
count() { local n; n=$(grep -o "[0-9]* $1" <<<"$summary" | tr -dc '0-9'); echo "${n:-0}"; }
http_passed=$(count passed)
http_failed=$(( $(count failed) + $(count error) ))
[ "$http_passed" -gt 0 ] || { http_failed=$((http_failed + 1)); cat "$tmp/run.log"; }

echo "unit: $unit_passed passed, $unit_failed failed; http: $http_passed passed, $http_failed failed"
echo "$((unit_passed + http_passed)) passed, $((unit_failed + http_failed)) failed"
[ "$unit_failed" -eq 0 ] && [ "$http_failed" -eq 0 ]

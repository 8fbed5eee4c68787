#!/usr/bin/env bash
# 构建全部项目并运行全部测试（README 中的测试命令）
set -euo pipefail
cd "$(dirname "$0")"
dotnet build RALVIBEX.slnx -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
# 测试用自己的 HOME：保存的用户设置（试用信息）不与本机其他站点混用
export HOME="$(mktemp -d)"
trap 'rm -rf "$HOME"' EXIT
log="$HOME/unit.log"
status=0
mono "$runner" tests/unit/bin/Debug/RALVIBEX.Tests.dll | tee "$log" || status=1
read -r total errors failed <<<"$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*' "$log" | tr -dc '0-9 ')"
failed=$((errors + failed))
echo "unit: $((total - failed)) passed, $failed failed"
exit $status

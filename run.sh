#!/usr/bin/env bash
# 启动网站：构建，按 DESIGN 布置站点，数据库缺少时由结构文件新建（从不重置），
# 在 127.0.0.1 上启动 fastcgi-mono-server4 与 nginx；停止本命令时两者一同停止。
# 另在 127.0.0.1:SMTP_PORT 启动 SMTP 替身（python3-aiosmtpd），它打印收到的每封邮件。
# 可设：SITE（站点目录，默认 ./site）、PORT（默认 8080）、FCGI_PORT（默认 PORT+1000）、SMTP_PORT（默认 2525）、
# SITE_HOME（站点进程的 HOME，用户设置即试用信息存于其下，默认 HOME）
set -euo pipefail
cd "$(dirname "$0")"
root="$(pwd)"
SITE="${SITE:-$root/site}"
PORT="${PORT:-8080}"
FCGI_PORT="${FCGI_PORT:-$((PORT + 1000))}"
SMTP_PORT="${SMTP_PORT:-2525}"

dotnet build RALVIBEX.Web/RALVIBEX.Web.csproj -nologo -v q
if [ ! -f "$root/.run/npm/node_modules/jquery/dist/jquery.min.js" ]; then
    npm install --silent --no-save --prefix "$root/.run/npm" jquery@3.4.1
fi

# 布置站点：代码与页面每次覆盖，数据（App_Data、UploadFiles、DataBackup）保留
mkdir -p "$SITE/bin" "$SITE/App_Data" "$SITE/UploadFiles" "$SITE/Images" "$SITE/SelriVio/DataBackup" "$SITE/SelriVio/js"
cp RALVIBEX.Web/bin/Debug/*.dll "$SITE/bin/"
cp -r RALVIBEX.Web/Global.asax RALVIBEX.Web/web.config RALVIBEX.Web/App_Browsers "$SITE/"
sed -i "s/port=\"2525\"/port=\"$SMTP_PORT\"/" "$SITE/web.config"
cp RALVIBEX.Web/App_Data/MyData.sql "$SITE/App_Data/"
cp RALVIBEX.Web/*.aspx "$SITE/"
cp -r RALVIBEX.Web/Images RALVIBEX.Web/css "$SITE/"
cp RALVIBEX.Web/SelriVio/*.aspx RALVIBEX.Web/SelriVio/*.htm "$SITE/SelriVio/"
cp -r RALVIBEX.Web/SelriVio/css RALVIBEX.Web/SelriVio/js RALVIBEX.Web/SelriVio/Images "$SITE/SelriVio/"
cp "$root/.run/npm/node_modules/jquery/dist/jquery.min.js" "$SITE/SelriVio/js/jquery-3.4.1.min.js"
if [ ! -f "$SITE/App_Data/MyData.mdb" ]; then
    sqlite3 "$SITE/App_Data/MyData.mdb" < RALVIBEX.Web/App_Data/MyData.sql
fi

run="$(mktemp -d)"
cat > "$run/nginx.conf" <<EOF
user $(id -un);
worker_processes 1;
pid $run/nginx.pid;
error_log $run/nginx.err;
events { worker_connections 256; }
http {
    access_log off;
    client_max_body_size 10m;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    proxy_temp_path $run/proxy;
    uwsgi_temp_path $run/uwsgi;
    scgi_temp_path $run/scgi;
    server {
        listen 127.0.0.1:$PORT;
        root $SITE;
        location ~ /\$ { index Default.aspx index.htm; }
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
        }
    }
}
EOF

pids=()
stop() {
    for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done
    wait 2>/dev/null || true
    rm -rf "$run"
}
trap stop EXIT
trap 'exit 0' INT TERM

/usr/bin/python3 -u -m aiosmtpd -n -l 127.0.0.1:"$SMTP_PORT" &
pids+=($!)
HOME="${SITE_HOME:-$HOME}" MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:"$FCGI_PORT" > "$run/mono.log" 2>&1 &
pids+=($!)
nginx -c "$run/nginx.conf" -g "daemon off;" &
pids+=($!)

echo "网站地址: http://127.0.0.1:$PORT/"
echo "后台: http://127.0.0.1:$PORT/SelriVio/Admin_Login.aspx （用户 admin，密码 admin）"
echo "SMTP 替身: 127.0.0.1:$SMTP_PORT（收到的邮件打印在下面）"
wait -n "${pids[@]}"

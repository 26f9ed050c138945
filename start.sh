#!/bin/bash
site=$(realpath "${1:-src}")
run=$(mktemp -d)
trap 'kill 0' EXIT
sqlite3 "$site/App_Data/VideoChat.db" < "$site/App_Data/schema.sql"
python3 stubs/api.py &
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:9000 &
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
events {}
http {
    access_log off;
    charset utf-8;
    server {
        listen 127.0.0.1:8080;
        location /App_Data/ { return 403; }
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME $site\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:9000;
        }
    }
}
CONF
nginx -e stderr -p "$run" -c "$run/nginx.conf" &
echo "http://127.0.0.1:8080/User/VideoChat/Default.aspx"
wait

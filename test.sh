#!/usr/bin/env bash
# Builds everything, starts what the tests need (a redis-server of its own and the sign-in
# stand-in in stubs/AuthGov, both on 127.0.0.1), runs all the tests and stops what it started.
set -euo pipefail
cd "$(dirname "$0")"
REDIS_PORT=${REDIS_PORT:-6391}
AUTHGOV_PORT=${AUTHGOV_PORT:-7443}
work=$(mktemp -d)
pids=()
stop() {
  for pid in "${pids[@]}"; do kill "$pid" 2>/dev/null || true; done
  rm -rf "$work"
}
trap stop EXIT

dotnet build

redis-server --bind 127.0.0.1 --port "$REDIS_PORT" --save '' --appendonly no > "$work/redis.log" &
pids+=($!)

openssl req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN=127.0.0.1 -addext subjectAltName=IP:127.0.0.1 \
  -keyout "$work/key.pem" -out "$work/cert.pem" 2>/dev/null
cat /etc/ssl/certs/ca-certificates.crt "$work/cert.pem" > "$work/bundle.pem"
Kestrel__Certificates__Default__Path="$work/cert.pem" Kestrel__Certificates__Default__KeyPath="$work/key.pem" \
  dotnet stubs/AuthGov/bin/Debug/net10.0/AuthGov.dll --urls "https://127.0.0.1:$AUTHGOV_PORT" > "$work/authgov.log" 2>&1 &
pids+=($!)

for _ in $(seq 100); do
  if redis-cli -p "$REDIS_PORT" ping > /dev/null 2>&1 \
    && curl -s --cacert "$work/cert.pem" -o /dev/null "https://127.0.0.1:$AUTHGOV_PORT/"; then
    break
  fi
  sleep 0.2
done

export TORSAVEX_REDIS="127.0.0.1:$REDIS_PORT" TORSAVEX_AUTHGOV_HOST="127.0.0.1:$AUTHGOV_PORT"
SSL_CERT_FILE="$work/bundle.pem" dotnet test --no-build

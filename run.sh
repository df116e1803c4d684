#!/usr/bin/env bash
# ./run.sh test : 准备运行环境，构建并运行测试
# ./run.sh      : 准备运行环境，构建并启动软件窗口
set -e
cd "$(dirname "$0")"

# Mono(WinForms、SQLite)、Xvfb、CUPS及其PDF打印机、中文字体
packages="mono-devel libmono-system-windows-forms4.0-cil libmono-sqlite4.0-cil libgdiplus xvfb cups
  printer-driver-cups-pdf fonts-arphic-gbsn00lp"
missing=""
for p in $packages; do
  dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi

# 软件启动时读取默认打印机的纸张，没有打印机会出错：CUPS-PDF作默认打印机
pgrep -x cupsd >/dev/null || cupsd
for _ in $(seq 30); do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E
lpstat -d 2>/dev/null | grep -q ': PDF$' || lpadmin -d PDF

if [ -z "$DISPLAY" ]; then
  export DISPLAY=:99
  if ! pgrep -f "Xvfb :99" >/dev/null; then
    Xvfb :99 -screen 0 1280x800x24 >/dev/null 2>&1 &
    sleep 2
  fi
fi
mkdir -p ~/Desktop
# 代码用反斜杠拼接路径
export MONO_IOMAP=all

if [ "$1" = "test" ]; then
  dotnet test tests/EleInvoicePrint.Tests
else
  dotnet build src -o build
  cd build && exec mono EleInvoicePrint.exe
fi

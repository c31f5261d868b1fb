# Sourced by start.sh and tests/run: where there is no display, starts one Xvfb on :99 (or reuses
# it) and exports DISPLAY; sets started_display=1 in that case.
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:99
  xdpyinfo >/dev/null 2>&1 || { Xvfb :99 -screen 0 1280x1024x24 -nolisten tcp -noreset >/dev/null 2>&1 & }
  for i in $(seq 50); do xdpyinfo >/dev/null 2>&1 && break; sleep 0.2; done
  started_display=1
fi

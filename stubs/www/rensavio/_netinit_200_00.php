<?xml version="1.0" encoding="utf-8"?>
<Class_NetInitData>
  <JumpUrlRegExs>
    <string>^@(MapUrl)</string>
    <string>^about:blank$</string>
  </JumpUrlRegExs>
</Class_NetInitData>

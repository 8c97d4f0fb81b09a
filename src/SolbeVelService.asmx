<%@ WebService Language="C#" Class="SolbeVel.SolbeVelService" %>

<%@ WebService Language="C#" CodeBehind="MasterWS.asmx.cs" Class="MastersService" %>

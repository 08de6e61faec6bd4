<%@ Page Title="Alravan" Language="C#" MasterPageFile="~/MasterPage/MasterPage.master" %>

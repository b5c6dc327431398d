<%@ Control Language="C#" Inherits="PROJETO.Header" %>
<header><h1>Administração da Igreja</h1></header>

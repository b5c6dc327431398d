// Funções de cliente chamadas pelas páginas.
function NavigateBrowser(url) {
	window.location.href = url;
}

// Depois de cada postback: nada a preparar no cliente nestas páginas.
function InitializeClient() {
}

// As validações destas páginas são feitas no servidor (provedores).
function RegisterClientValidateScript() {
}

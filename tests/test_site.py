#!/usr/bin/env python3
"""Drives the running site (./site.sh test) over HTTP on loopback, through its pages and MariaDB."""
import html, http.cookiejar, re, subprocess, sys, time, urllib.parse, urllib.request

BASE = 'http://127.0.0.1:8080/'
SEED = open('db/schema.sql', encoding='utf-8').read()


def sql(query):
    return subprocess.run(['mysql', '-uroot', '-N', 'projeto'], input=query, capture_output=True,
                          text=True, check=True).stdout.strip()


class Browser:
    """Keeps the session cookie and, as a browser does, sends the last page as Referer."""

    def __init__(self):
        self.opener = urllib.request.build_opener(urllib.request.HTTPCookieProcessor(http.cookiejar.CookieJar()))
        self.url = BASE

    def open(self, path, data=None, referer=True):
        request = urllib.request.Request(urllib.parse.urljoin(self.url, path.replace(' ', '%20')), data,
                                         {'Referer': self.url} if referer else {})
        with self.opener.open(request, timeout=300) as response:
            self.url, self.html = response.url, response.read().decode()
        return self.html

    def submit(self, button, **fields):
        form = {name: html.unescape(value) for name, value in
                re.findall(r'<input type="hidden" name="([^"]+)" id="[^"]*" value="([^"]*)"', self.html)}
        form.update(fields, **{button: 'x'})
        return self.open(self.url, urllib.parse.urlencode(form).encode())


def login(user, password):
    browser = Browser()
    browser.open('Default.aspx')
    browser.submit('btnLogin', txtLogin=user, txtPassword=password)
    return browser


def test_login_reaches_redirecionamento():
    assert login('admin', 'admin123').url.endswith('/RedirecionamentoPage.aspx')


def test_wrong_password_stays_on_start_page_with_message():
    browser = login('admin', 'errada')
    assert browser.url.endswith('/Default.aspx') and 'Login ou senha inválidos' in browser.html


def test_page_without_referer_goes_to_start_page():
    for page in ['RedirecionamentoPage.aspx', 'Pages Administrativa/HomeAdmPage.aspx',
                 'AlterarSenhaSecretariaPage.aspx', 'AlterarSenhaFinanceiroPage.aspx']:
        browser = login('admin', 'admin123')
        browser.open(page, referer=False)
        assert browser.url == BASE + 'Default.aspx', (page, browser.url)


def test_each_group_is_sent_to_its_home():
    for user, password, target in [('admin', 'admin123', '/Pages Administrativa/HomeAdmPage.aspx'),
                                   ('financeiro', 'fin123', '/Finaneiro/PainelPage.aspx'),
                                   ('secretaria', 'sec123', '/Secretaria/Paginas/HomeSecretaria.aspx'),
                                   ('centrocusto', 'cc123', '/Finaneiro/CentroCusto/PainelCentroCusto.aspx')]:
        assert "NavigateBrowser('%s')" % target in login(user, password).html, user
    sql("UPDATE TB_LOGIN_USER SET LOGIN_GROUP_NAME = 'OUTRO' WHERE LOGIN_USER_NAME = 'Carlos Custos'")
    assert 'NavigateBrowser(' not in login('centrocusto', 'cc123').html


def test_home_adm_shows_church_from_database():
    sql("UPDATE igreja SET nome = 'Igreja do Teste', website = 'teste.example' WHERE id = 1")
    page = html.unescape(login('admin', 'admin123').open('Pages Administrativa/HomeAdmPage.aspx'))
    for value in ['Igreja do Teste', '12.345.678/0001-90', 'Pr. João da Silva', '(92) 3232-1000',
                  '(92) 3232-2000', 'teste.example', '15/01/2024 09:30:00']:
        assert value in page, value


def change_password(user, old, new, confirm, page):
    browser = login(user, old)
    assert old not in browser.open(page), page
    return browser, browser.submit('Button1', LOGIN_USER_PASSWORD=new, txtNewPasswordConfirm=confirm)


def test_change_password_on_each_page():
    for user, old, page in [('secretaria', 'sec123', 'AlterarSenhaSecretariaPage.aspx'),
                            ('financeiro', 'fin123', 'AlterarSenhaFinanceiroPage.aspx')]:
        others = "SELECT LOGIN_USER_PASSWORD FROM TB_LOGIN_USER WHERE LOGIN_GROUP_NAME <> '%s'" % user.upper()
        stored = sql(others)
        assert 'sweetAlert_SweetAlert1();' in change_password(user, old, 'nova1', 'nova1', page)[1], user
        assert login(user, 'nova1').url.endswith('/RedirecionamentoPage.aspx'), user
        assert login(user, old).url.endswith('/Default.aspx'), user
        assert sql(others) == stored, user


def test_change_password_refused_when_confirmation_differs_or_empty():
    stored = sql('SELECT LOGIN_USER_PASSWORD FROM TB_LOGIN_USER ORDER BY 1')
    for new, confirm, message in [('nova1', 'outra', 'A confirmação não é igual à nova senha.'),
                                  ('', '', 'Informe a nova senha.')]:
        page = change_password('secretaria', 'sec123', new, confirm, 'AlterarSenhaSecretariaPage.aspx')[1]
        assert message in page and 'sweetAlert_SweetAlert1();' not in page, message
    assert sql('SELECT LOGIN_USER_PASSWORD FROM TB_LOGIN_USER ORDER BY 1') == stored


def test_finance_page_shows_user_name():
    page = login('financeiro', 'fin123').open('AlterarSenhaFinanceiroPage.aspx')
    assert re.search(r'id="Label4"[^>]*>Ana Tesoureira<', page)


def main():
    deadline = time.time() + 300
    while True:
        try:
            urllib.request.urlopen(BASE, timeout=300)
            break
        except OSError:
            if time.time() > deadline:
                raise
            time.sleep(2)
    passed = failed = 0
    for name, test in [(n, t) for n, t in globals().items() if n.startswith('test_')]:
        sql('DELETE FROM TB_LOGIN_USER; DELETE FROM igreja;\n' + SEED)
        try:
            test()
            passed += 1
            print('ok', name)
        except Exception as error:
            failed += 1
            print('FAIL', name, repr(error))
    print('%d passed, %d failed' % (passed, failed))
    sys.exit(1 if failed else 0)


main()

-- Banco do site (MariaDB). Logins e senhas de TB_LOGIN_USER gravados como PROJETO.Crypt.Encripta
-- os dá: AES-128-ECB com a chave CryptKey de web/web.config, em Base64.
CREATE DATABASE IF NOT EXISTS projeto CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS 'projeto'@'127.0.0.1' IDENTIFIED BY 'projeto';
GRANT ALL PRIVILEGES ON projeto.* TO 'projeto'@'127.0.0.1';
USE projeto;
SET NAMES utf8mb4;
SET @chave = '25BD3B22PROJETO!';

CREATE TABLE IF NOT EXISTS igreja (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  codigo VARCHAR(20),
  nome VARCHAR(150),
  foneSecretaria VARCHAR(20),
  contatoWhatsApp VARCHAR(20),
  foneFinanceiro VARCHAR(20),
  corPrimaria VARCHAR(20),
  corSecundaria VARCHAR(20),
  img01 VARCHAR(255),
  img02 VARCHAR(255),
  img03 VARCHAR(255),
  faceBook VARCHAR(255),
  youTube VARCHAR(255),
  instagram VARCHAR(255),
  googloMap VARCHAR(500),
  cnpj VARCHAR(20),
  CriadoEm DATETIME,
  CriadoPor VARCHAR(50),
  AtualizadoEm DATETIME,
  AtualizadoPor VARCHAR(50),
  website VARCHAR(255),
  pastor_presidente VARCHAR(150),
  tesoureiro VARCHAR(150),
  jurisdicao VARCHAR(150),
  contaibilidadeIDPBAM TINYINT(1) NOT NULL DEFAULT 0
) CHARACTER SET utf8mb4;

CREATE TABLE IF NOT EXISTS TB_LOGIN_USER (
  LOGIN_GROUP_NAME VARCHAR(50) NOT NULL,
  LOGIN_USER_LOGIN VARCHAR(100) NOT NULL PRIMARY KEY,
  LOGIN_USER_PASSWORD VARCHAR(100) NOT NULL,
  LOGIN_USER_NAME VARCHAR(150),
  LOGIN_USER_OBS VARCHAR(255)
) CHARACTER SET utf8mb4;

INSERT IGNORE INTO igreja VALUES (1, '0001', 'Igreja Batista Central', '(92) 3232-1000', '(92) 99999-1000',
  '(92) 3232-2000', '#1E3A8A', '#F59E0B', '', '', '', '', '', '', '', '12.345.678/0001-90',
  '2024-01-15 09:30:00', 'admin', '2024-06-01 14:00:00', 'admin', 'www.igrejacentral.org.br',
  'Pr. João da Silva', 'Maria Souza', 'Manaus', 1);

INSERT IGNORE INTO TB_LOGIN_USER VALUES
  ('ADMINISTRAÇÃO', TO_BASE64(AES_ENCRYPT('admin', @chave)), TO_BASE64(AES_ENCRYPT('admin123', @chave)), 'Administrador', ''),
  ('FINANCEIRO', TO_BASE64(AES_ENCRYPT('financeiro', @chave)), TO_BASE64(AES_ENCRYPT('fin123', @chave)), 'Ana Tesoureira', ''),
  ('SECRETARIA', TO_BASE64(AES_ENCRYPT('secretaria', @chave)), TO_BASE64(AES_ENCRYPT('sec123', @chave)), 'Paulo Secretário', ''),
  ('CENTROCUSTO', TO_BASE64(AES_ENCRYPT('centrocusto', @chave)), TO_BASE64(AES_ENCRYPT('cc123', @chave)), 'Carlos Custos', '');

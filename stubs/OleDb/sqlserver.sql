-- O que o SQL Server faz e o PostgreSQL não, para o SQL da CamadaDados (carregado pelo db.sh antes do esquema).
-- Comparações sem distinção de maiúsculas, como a collation padrão do SQL Server:
--   citext para LIKE e para "=" com um parâmetro (texto); a collation sem_caixa para UPPER(coluna) = ?.
CREATE EXTENSION IF NOT EXISTS citext;
CREATE FUNCTION citext_eq_text(citext, text) RETURNS boolean AS 'SELECT $1 = $2::citext' LANGUAGE sql IMMUTABLE;
CREATE OPERATOR = (LEFTARG = citext, RIGHTARG = text, FUNCTION = citext_eq_text);
CREATE COLLATION sem_caixa (provider = icu, locale = 'und-u-ks-level2', deterministic = false);
-- Concatenação de textos com "+".
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);

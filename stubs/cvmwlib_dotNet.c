/*
 * Stand-in for the native eID middleware library cvmwlib_dotNet and for a card reader with a card
 * in it, neither of which can be had here. It is not the middleware: a reader's name is a folder,
 * and the files in that folder are the card (README.md lists them). Every answer is computed from
 * that folder and from the call's arguments.
 */
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <wchar.h>

/* The kinds of the card's certificates, numbered as DRARAREL_CertifType. */
enum { ROOT, CA, SIGNATURE, AUTHENTICATION, CERT_TYPES };

/* What a card hands out and keeps: each kind of object has its slot, refreshed on every call. */
enum { S_ID, S_PHOTO, S_AUTHKEY, S_SOD, S_VERSION, S_XML, S_ROOTCAPUB, S_CERTS, S_CERT, S_COUNT = S_CERT + CERT_TYPES };

/* One native object of any class; each class uses the fields it needs, and every delete frees it. */
typedef struct Obj {
  int code;                /* error: its code */
  int sod_check;           /* card: whether getID checks the SOD */
  char *text;              /* config: the name; reader, card: the folder; PDF signature: the PDF */
  char *section, *def;     /* config: the section and the default; setting: section and value */
  char *docnum;            /* card: the DocumentNumber read when it was opened */
  unsigned char *data;     /* byte array, card file, document: the bytes, NUL-terminated */
  size_t len;
  struct Obj *card;        /* what a card hands out: that card */
  struct Obj *slot[S_COUNT];
  struct Obj *next;        /* lists: settings, opened cards, added certificates, SOD CAs */
  struct Obj *added, *cas; /* certificate collection: the certificates and the SOD CAs added */
} Obj;

static void obj_free(Obj *o);

static void list_free(Obj *o) {
  for (Obj *next; o; o = next) {
    next = o->next;
    obj_free(o);
  }
}

static void obj_free(Obj *o) {
  if (!o) return;
  for (int i = 0; i < S_COUNT; i++) obj_free(o->slot[i]);
  list_free(o->added);
  list_free(o->cas);
  free(o->text);
  free(o->section);
  free(o->def);
  free(o->docnum);
  free(o->data);
  free(o);
}

static Obj *obj_new(void) { return calloc(1, sizeof(Obj)); }

static char *dup(const char *s) { return strdup(s ? s : ""); }

/* ---- errors ---- */

/* The error classes, in the order of the managed callback's switch; the first is DRARAREL_Exception. */
enum { EX_NO_CARD, EX_CARD_TYPE_UNKNOWN, EX_CARD_CHANGED, EX_CMD_NOT_SUPPORTED, EX_BAD_TRANSACTION,
       EX_CMD_NOT_ALLOWED, EX_CERT_NO_ROOT, EX_CERT_NO_ISSUER, EX_BAD_USAGE, EX_COUNT };

static const struct { int code; const char *message; } errors[EX_COUNT] = {
  {1101, "No card is present in the reader"},
  {1102, "The card type is unknown"},
  {1103, "The card was changed"},
  {1104, "The card does not support this command"},
  {1105, "The card transaction failed"},
  {1106, "The command is not allowed"},
  {1107, "The card has no root certificate"},
  {1108, "The certificate issuer is unknown"},
  {1109, "Bad usage of the middleware"},
};

typedef void (*ErrorCallback)(Obj *error, int errorClass);
static ErrorCallback raise_error;

void SWIGRegisterExceptionCallback_cvmwlib_dotNet(ErrorCallback callback) { raise_error = callback; }

static Obj *new_error(int code) {
  Obj *e = obj_new();
  e->code = code;
  return e;
}

/* Raises an error of class k: creates its object, then hands it to the managed callback. */
static void *fail(int k) {
  raise_error(new_error(errors[k].code), k);
  return NULL;
}

Obj *new_DRARAREL_Exception(int code) { return new_error(code); }
int DRARAREL_Exception_GetError(Obj *e) { return e->code; }

char *DRARAREL_Exception_GetMessage(Obj *e) {
  char text[64];
  for (int k = 0; k < EX_COUNT; k++)
    if (errors[k].code == e->code) return strdup(errors[k].message);
  snprintf(text, sizeof text, "Unknown error %d", e->code);
  return strdup(text);
}

#define DELETE(C) void delete_DRARAREL_##C(Obj *o) { obj_free(o); }
#define UPCAST(C) Obj *DRARAREL_##C##_SWIGUpcast(Obj *o) { return o; }
#define EXCEPTION(C, K) DELETE(C) UPCAST(C) Obj *new_DRARAREL_##C(void) { return new_error(errors[K].code); }

DELETE(Object) DELETE(Exception)
EXCEPTION(ExCardTypeUnknown, EX_CARD_TYPE_UNKNOWN)
EXCEPTION(ExCardChanged, EX_CARD_CHANGED)
EXCEPTION(ExCmdNotSupported, EX_CMD_NOT_SUPPORTED)
EXCEPTION(ExBadTransaction, EX_BAD_TRANSACTION)
EXCEPTION(ExCmdNotAllowed, EX_CMD_NOT_ALLOWED)
EXCEPTION(ExCertNoRoot, EX_CERT_NO_ROOT)
EXCEPTION(ExCertNoIssuer, EX_CERT_NO_ISSUER)
EXCEPTION(ExBadUsage, EX_BAD_USAGE)

/* ---- settings: values set live in memory for the life of the process ---- */

/* The known settings, numbered as DRARAREL_Param: name, section and default. */
enum { LANGUAGE, TESTMODE, LOGGING_LEVEL };
static const char *known[][3] = {
  {"language", "general", "en"},
  {"testmode", "general", "0"},
  {"log_level", "logging", "error"},
};

static Obj *settings;

static Obj *setting(const char *section, const char *name) {
  Obj *s = settings;
  while (s && (strcmp(s->section, section) || strcmp(s->text, name))) s = s->next;
  return s;
}

static void set(const char *section, const char *name, const char *value) {
  Obj *s = setting(section, name);
  if (!s) {
    s = obj_new();
    s->section = dup(section);
    s->text = dup(name);
    s->next = settings;
    settings = s;
  }
  free(s->def);
  s->def = dup(value);
}

static Obj *new_config(const char *name, const char *section, const char *def) {
  Obj *c;
  if (!name) return fail(EX_BAD_USAGE);
  c = obj_new();
  c->text = dup(name);
  c->section = dup(section);
  c->def = dup(def);
  return c;
}

/* A wide string as a narrow one, each character outside ASCII as '?'; NULL stays NULL. */
static char *narrow(const wchar_t *w) {
  size_t n = w ? wcslen(w) : 0;
  char *s = w ? malloc(n + 1) : NULL;
  for (size_t i = 0; s && i <= n; i++) s[i] = w[i] < 128 ? (char)w[i] : '?';
  return s;
}

Obj *new_DRARAREL_Config__SWIG_0(int param) {
  if (param < 0 || param >= (int)(sizeof known / sizeof known[0])) return fail(EX_BAD_USAGE);
  return new_config(known[param][0], known[param][1], known[param][2]);
}

Obj *new_DRARAREL_Config__SWIG_1(const char *name, const char *section, const char *def) {
  return new_config(name, section, def);
}

Obj *new_DRARAREL_Config__SWIG_2(const char *name, const wchar_t *section, const wchar_t *def) {
  char *s = narrow(section), *d = narrow(def);
  Obj *c = new_config(name, s, d);
  free(s);
  free(d);
  return c;
}

Obj *new_DRARAREL_Config__SWIG_3(const char *name, const char *section, int def) {
  char text[16];
  snprintf(text, sizeof text, "%d", def);
  return new_config(name, section, text);
}

DELETE(Config) UPCAST(Config)

static const char *config_value(Obj *c) {
  Obj *s = setting(c->section, c->text);
  return s ? s->def : c->def;
}

char *DRARAREL_Config_getString(Obj *c) { return strdup(config_value(c)); }
int DRARAREL_Config_getLong(Obj *c) { return (int)strtol(config_value(c), NULL, 10); }

void DRARAREL_Config_setString(Obj *c, const char *value) {
  if (!value) fail(EX_BAD_USAGE);
  else set(c->section, c->text, value);
}

void DRARAREL_Config_setLong(Obj *c, int value) {
  char text[16];
  snprintf(text, sizeof text, "%d", value);
  set(c->section, c->text, text);
}

void DRARAREL_Config_SetTestMode(int on) { set(known[TESTMODE][1], known[TESTMODE][0], on ? "1" : "0"); }

/* ---- files ---- */

/* A whole file, NUL-terminated; NULL with errno set when it can't be read. */
static unsigned char *slurp(const char *path, size_t *len) {
  FILE *f = fopen(path, "rb");
  unsigned char *data = NULL;
  size_t n = 0, cap = 0, got = 1;
  if (!f) return NULL;
  while (got) {
    if (cap - n < 4097) data = realloc(data, cap = 2 * cap + 8192);
    n += got = fread(data + n, 1, cap - n - 1, f);
  }
  if (ferror(f)) {
    free(data);
    data = NULL;
    errno = EIO;
  } else {
    data[n] = 0;
    *len = n;
  }
  fclose(f);
  return data;
}

static unsigned char *slurp_at(const char *dir, const char *name, size_t *len) {
  char path[4096];
  snprintf(path, sizeof path, "%s/%s", dir, name);
  return slurp(path, len);
}

/* Writes a whole file, raising ExBadTransaction when it can't. */
static int write_file(const char *path, const void *data, size_t len) {
  FILE *f = fopen(path, "wb");
  int ok = f && fwrite(data, 1, len, f) == len;
  if (f && fclose(f)) ok = 0;
  if (!ok) fail(EX_BAD_TRANSACTION);
  return ok;
}

/* The value of id.txt's `name=value` line, or "" when there is none. */
static char *field(const char *id, const char *name) {
  size_t k = strlen(name);
  for (const char *line = id; line; line = strchr(line, '\n'), line = line ? line + 1 : NULL)
    if (!strncmp(line, name, k) && line[k] == '=') return strndup(line + k + 1, strcspn(line + k + 1, "\r\n"));
  return strdup("");
}

/* The DocumentNumber in the folder's id.txt; NULL when there is no id.txt. */
static char *document_number(const char *dir) {
  size_t n;
  char *id = (char *)slurp_at(dir, "id.txt", &n);
  char *number = id ? field(id, "DocumentNumber") : NULL;
  free(id);
  return number;
}

/* ---- the reader and its card ---- */

/* Every card opened, newest first. A card stays while the process runs, as in its reader. */
static Obj *cards;

Obj *new_DRARAREL_Reader(const char *name) {
  Obj *r;
  if (!name) return fail(EX_BAD_USAGE);
  r = obj_new();
  r->text = strdup(name);
  return r;
}

DELETE(Reader) UPCAST(Reader) DELETE(SmartCard) UPCAST(SmartCard) DELETE(EIDCard) UPCAST(EIDCard)

/* The card in the reader: the one opened before, unless another card was put in since. */
Obj *DRARAREL_Reader_getEIDCard(Obj *r) {
  struct stat st;
  char *number;
  Obj *c = cards;
  if (stat(r->text, &st) || !S_ISDIR(st.st_mode)) return fail(EX_NO_CARD);
  if (!(number = document_number(r->text))) return fail(EX_CARD_TYPE_UNKNOWN);
  while (c && strcmp(c->text, r->text)) c = c->next;
  if (c && !strcmp(c->docnum, number)) {
    free(number);
    return c;
  }
  c = obj_new();
  c->text = strdup(r->text);
  c->docnum = number;
  c->next = cards;
  cards = c;
  return c;
}

/* Raises ExCardChanged unless id.txt still holds the DocumentNumber read when the card was opened. */
static int card_ok(Obj *card) {
  char *number = document_number(card->text);
  int ok = number && !strcmp(number, card->docnum);
  free(number);
  if (!ok) fail(EX_CARD_CHANGED);
  return ok;
}

/* A card file, raising ExCmdNotSupported when it is absent and ExBadTransaction when unreadable. */
static unsigned char *card_read(Obj *card, const char *name, size_t *len) {
  unsigned char *data;
  if (!card_ok(card)) return NULL;
  data = slurp_at(card->text, name, len);
  if (!data) fail(errno == ENOENT ? EX_CMD_NOT_SUPPORTED : EX_BAD_TRANSACTION);
  return data;
}

/* The card's object of a slot, now holding the given bytes. */
static Obj *hand_out(Obj *card, int slot, unsigned char *data, size_t len) {
  Obj *o = card->slot[slot] ? card->slot[slot] : (card->slot[slot] = obj_new());
  free(o->data);
  o->data = data;
  o->len = len;
  o->card = card;
  return o;
}

static Obj *card_object(Obj *card, int slot, const char *name) {
  size_t n;
  unsigned char *data = card_read(card, name, &n);
  return data ? hand_out(card, slot, data, n) : NULL;
}

static int sod_ok(Obj *card);

Obj *DRARAREL_EIDCard_getID(Obj *card) {
  if (card->sod_check && !sod_ok(card)) return NULL;
  return card_object(card, S_ID, "id.txt");
}

DELETE(EId) UPCAST(EId)

#define EID_GET(N) char *DRARAREL_EId_get##N(Obj *id) { return field((char *)id->data, #N); }
EID_GET(DocumentVersion) EID_GET(DocumentType) EID_GET(Country) EID_GET(GivenName) EID_GET(Surname)
EID_GET(Gender) EID_GET(DateOfBirth) EID_GET(Nationality) EID_GET(DocumentPAN)
EID_GET(ValidityBeginDate) EID_GET(ValidityEndDate) EID_GET(Height) EID_GET(DocumentNumber)
EID_GET(CivilianIdNumber) EID_GET(KindOfTitle) EID_GET(PlaceOfBirth) EID_GET(Residence)
EID_GET(IssuingEntity) EID_GET(LocalofRequest) EID_GET(GivenNameFather) EID_GET(SurnameFather)
EID_GET(GivenNameMother) EID_GET(SurnameMother) EID_GET(Parents) EID_GET(Validation) EID_GET(MRZ1)
EID_GET(MRZ2) EID_GET(MRZ3) EID_GET(AccidentalIndications)

Obj *DRARAREL_EId_getPhotoObj(Obj *id) { return card_object(id->card, S_PHOTO, "photo"); }
Obj *DRARAREL_EId_getCardAuthKeyObj(Obj *id) { return card_object(id->card, S_AUTHKEY, "cardauthkey"); }
Obj *DRARAREL_EIDCard_getSod(Obj *card) { return card_object(card, S_SOD, "sod"); }
Obj *DRARAREL_EIDCard_getVersionInfo(Obj *card) { return card_object(card, S_VERSION, "version"); }

/* Writes s to f with XML's special characters escaped. */
static void xml_put(FILE *f, const char *s) {
  for (; *s; s++) {
    switch (*s) {
      case '<': fputs("&lt;", f); break;
      case '>': fputs("&gt;", f); break;
      case '&': fputs("&amp;", f); break;
      case '"': fputs("&quot;", f); break;
      default: fputc(*s, f);
    }
  }
}

Obj *new_DRARAREL_XmlUserRequestedInfo(void) { return obj_new(); }

/* An XML document with one element for each `Name=value` line of id.txt. */
Obj *DRARAREL_EIDCard_getXmlEIDDoc(Obj *card, Obj *info) {
  size_t n;
  char *id, *doc, *line, *end, *value;
  FILE *f;
  if (!info) return fail(EX_BAD_USAGE);
  if (!(id = (char *)card_read(card, "id.txt", &n))) return NULL;
  f = open_memstream(&doc, &n);
  fputs("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<EIDData>\n", f);
  for (line = strtok_r(id, "\r\n", &end); line; line = strtok_r(NULL, "\r\n", &end)) {
    if (!(value = strchr(line, '='))) continue;
    *value++ = 0;
    fprintf(f, "  <%s>", line);
    xml_put(f, value);
    fprintf(f, "</%s>\n", line);
  }
  fputs("</EIDData>\n", f);
  fclose(f);
  free(id);
  return hand_out(card, S_XML, (unsigned char *)doc, n);
}

Obj *DRARAREL_EIDCard_getFingerprintInfo(Obj *card, const char *pin) {
  size_t n;
  unsigned char *data;
  char *want;
  int right;
  Obj *o;
  if (!pin) return fail(EX_BAD_USAGE);
  if (!(want = (char *)card_read(card, "pin", &n))) return NULL;
  want[strcspn(want, "\r\n")] = 0;
  right = !strcmp(want, pin);
  free(want);
  if (!right) return fail(EX_CMD_NOT_ALLOWED);
  if (!(data = card_read(card, "fingerprints", &n))) return NULL;
  o = obj_new();
  o->data = data;
  o->len = n;
  return o;
}

/* ---- personal notes ---- */

Obj *new_DRARAREL_ByteArray(const unsigned char *data, unsigned len) {
  Obj *o;
  if (!data) return fail(EX_BAD_USAGE);
  o = obj_new();
  o->data = malloc(len + 1);
  memcpy(o->data, data, len);
  o->data[len] = 0;
  o->len = len;
  return o;
}

/* The card's notes files, numbered as DRARAREL_Notes. */
enum { NOTES_PERSONAL };

/* Writes the card's notes file. */
static int write_notes(Obj *card, const void *data, size_t len, int notes) {
  char path[4096];
  if (notes != NOTES_PERSONAL || !data) {
    fail(EX_BAD_USAGE);
    return 0;
  }
  if (!card_ok(card)) return 0;
  snprintf(path, sizeof path, "%s/notes", card->text);
  return write_file(path, data, len);
}

int DRARAREL_EIDCard_writePersonalNotes(Obj *card, Obj *bytes, int notes) {
  return write_notes(card, bytes ? bytes->data : NULL, bytes ? bytes->len : 0, notes);
}

int DRARAREL_EIDCard_clearPersonalNotes(Obj *card, int notes) { return write_notes(card, "", 0, notes); }

char *DRARAREL_EIDCard_readPersonalNotes(Obj *card, int notes) {
  size_t n;
  if (notes != NOTES_PERSONAL) return fail(EX_BAD_USAGE);
  return (char *)card_read(card, "notes", &n);
}

/* ---- certificates and the SOD check ---- */

/* The card's certificate files, by DRARAREL_CertifType, and the error that each one's absence gives. */
static const char *cert_files[CERT_TYPES] = {"root.der", "ca.der", "signature.der", "authentication.der"};
static const int cert_missing[CERT_TYPES] = {EX_CERT_NO_ROOT, EX_CERT_NO_ISSUER, EX_CMD_NOT_SUPPORTED, EX_CMD_NOT_SUPPORTED};

static Obj *certificates(Obj *card) {
  if (!card->slot[S_CERTS]) card->slot[S_CERTS] = obj_new();
  card->slot[S_CERTS]->card = card;
  return card->slot[S_CERTS];
}

Obj *DRARAREL_SmartCard_getCertificates(Obj *card) { return card_ok(card) ? certificates(card) : NULL; }

DELETE(Crypto) UPCAST(Crypto) DELETE(Certificates) UPCAST(Certificates)

static Obj *cert_of_type(Obj *card, int type) {
  size_t n;
  unsigned char *der;
  if (type < 0 || type >= CERT_TYPES) return fail(EX_BAD_USAGE);
  if (!card_ok(card)) return NULL;
  if (!(der = slurp_at(card->text, cert_files[type], &n))) return fail(errno == ENOENT ? cert_missing[type] : EX_BAD_TRANSACTION);
  return hand_out(card, S_CERT + type, der, n);
}

/* Puts the types of the certificates present on the card into types, in file order; returns how many. */
static unsigned present(Obj *card, int types[CERT_TYPES]) {
  char path[4096];
  struct stat st;
  unsigned n = 0;
  for (int t = 0; t < CERT_TYPES; t++) {
    snprintf(path, sizeof path, "%s/%s", card->text, cert_files[t]);
    if (!stat(path, &st)) types[n++] = t;
  }
  return n;
}

Obj *DRARAREL_EIDCard_getCert(Obj *card, int type) { return cert_of_type(card, type); }
Obj *DRARAREL_EIDCard_getRootCert(Obj *card) { return cert_of_type(card, ROOT); }
Obj *DRARAREL_EIDCard_getCACert(Obj *card) { return cert_of_type(card, CA); }
Obj *DRARAREL_EIDCard_getSignatureCert(Obj *card) { return cert_of_type(card, SIGNATURE); }
Obj *DRARAREL_EIDCard_getAuthenticationCert(Obj *card) { return cert_of_type(card, AUTHENTICATION); }
Obj *DRARAREL_EIDCard_getRootCAPubKey(Obj *card) { return card_object(card, S_ROOTCAPUB, "rootcapubkey"); }
Obj *DRARAREL_Certificates_getCert__SWIG_1(Obj *certs, int type) { return cert_of_type(certs->card, type); }
Obj *DRARAREL_Certificates_getRootCert(Obj *certs) { return cert_of_type(certs->card, ROOT); }
Obj *DRARAREL_Certificates_getCACert(Obj *certs) { return cert_of_type(certs->card, CA); }
Obj *DRARAREL_Certificates_getSignatureCert(Obj *certs) { return cert_of_type(certs->card, SIGNATURE); }
Obj *DRARAREL_Certificates_getAuthenticationCert(Obj *certs) { return cert_of_type(certs->card, AUTHENTICATION); }

unsigned DRARAREL_Certificates_countFromCard(Obj *certs) {
  int types[CERT_TYPES];
  return card_ok(certs->card) ? present(certs->card, types) : 0;
}

unsigned DRARAREL_Certificates_countAll(Obj *certs) {
  unsigned n = DRARAREL_Certificates_countFromCard(certs);
  for (Obj *a = certs->added; a; a = a->next) n++;
  return n;
}

Obj *DRARAREL_Certificates_getCertFromCard(Obj *certs, unsigned i) {
  int types[CERT_TYPES];
  if (!card_ok(certs->card)) return NULL;
  return i < present(certs->card, types) ? cert_of_type(certs->card, types[i]) : fail(EX_BAD_USAGE);
}

/* The card's certificates first, then the ones added, in the order they were added. */
Obj *DRARAREL_Certificates_getCert__SWIG_0(Obj *certs, unsigned i) {
  int types[CERT_TYPES];
  unsigned n;
  Obj *a = certs->added;
  if (!card_ok(certs->card)) return NULL;
  if (i < (n = present(certs->card, types))) return cert_of_type(certs->card, types[i]);
  for (i -= n; a && i; i--) a = a->next;
  return a ? a : fail(EX_BAD_USAGE);
}

/* Appends a copy of the bytes to a list and returns it. */
static Obj *append(Obj **list, Obj *bytes) {
  if (!bytes) return fail(EX_BAD_USAGE);
  while (*list) list = &(*list)->next;
  return *list = new_DRARAREL_ByteArray(bytes->data, bytes->len);
}

Obj *DRARAREL_Certificates_addCertificate(Obj *certs, Obj *der) { return append(&certs->added, der); }
void DRARAREL_Certificates_addToSODCAs(Obj *certs, Obj *der) { append(&certs->cas, der); }

void DRARAREL_Certificates_resetSODCAs(Obj *certs) {
  list_free(certs->cas);
  certs->cas = NULL;
}

void DRARAREL_EIDCard_doSODCheck(Obj *card, int check) { card->sod_check = check; }

/* Passes while a SOD CA added has the bytes of the card's sodca file; else raises ExCertNoIssuer. */
static int sod_ok(Obj *card) {
  size_t n;
  unsigned char *sodca = card_read(card, "sodca", &n);
  Obj *a = certificates(card)->cas;
  if (!sodca) return 0;
  while (a && (a->len != n || memcmp(a->data, sodca, n))) a = a->next;
  free(sodca);
  if (!a) fail(EX_CERT_NO_ISSUER);
  return a != NULL;
}

/* ---- signing ---- */

/* The signer named in id.txt; NULL after raising when the card can't be read. */
static char *signer(Obj *card) {
  size_t n;
  char *id = (char *)card_read(card, "id.txt", &n), *given, *surname, *name;
  if (!id) return NULL;
  given = field(id, "GivenName");
  surname = field(id, "Surname");
  name = malloc(strlen(given) + strlen(surname) + 2);
  sprintf(name, "%s %s", given, surname);
  free(id);
  free(given);
  free(surname);
  return name;
}

enum { XADES, XADES_T, XADES_A };

/* Writes at out one signature of the n inputs, naming each with the FNV-1a digest of its bytes;
   XAdES-T adds a timestamp, and XAdES-A a timestamp and an archive timestamp. Returns its bytes. */
static Obj *xades(Obj *card, const char *out, const char **paths, unsigned n, int level) {
  char *name, *doc, stamp[32];
  size_t len, size;
  unsigned char *data;
  time_t now = time(NULL);
  FILE *f;
  Obj *sig;
  if (!out || !paths || !n) return fail(EX_BAD_USAGE);
  if (!(name = signer(card))) return NULL;
  f = open_memstream(&doc, &size);
  fputs("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<XAdESSignature>\n  <Signer>", f);
  xml_put(f, name);
  fputs("</Signer>\n", f);
  free(name);
  for (unsigned i = 0; i < n; i++) {
    unsigned long long digest = 14695981039346656037ULL;
    if (!(data = slurp(paths[i], &len))) {
      fclose(f);
      free(doc);
      return fail(EX_BAD_TRANSACTION);
    }
    for (size_t k = 0; k < len; k++) digest = (digest ^ data[k]) * 1099511628211ULL;
    free(data);
    fputs("  <Input name=\"", f);
    xml_put(f, paths[i]);
    fprintf(f, "\" digest=\"fnv1a:%016llx\"/>\n", digest);
  }
  strftime(stamp, sizeof stamp, "%Y-%m-%dT%H:%M:%SZ", gmtime(&now));
  if (level >= XADES_T) fprintf(f, "  <SignatureTimeStamp>%s</SignatureTimeStamp>\n", stamp);
  if (level == XADES_A) fprintf(f, "  <ArchiveTimeStamp>%s</ArchiveTimeStamp>\n", stamp);
  fputs("</XAdESSignature>\n", f);
  fclose(f);
  if (!write_file(out, doc, size)) {
    free(doc);
    return NULL;
  }
  sig = obj_new();
  sig->data = (unsigned char *)doc;
  sig->len = size;
  return sig;
}

/* Writes into the folder dir one signature for each input, named after it. */
static void xades_each(Obj *card, const char *dir, const char **paths, unsigned n, int level) {
  char out[4096];
  const char *base;
  Obj *sig;
  if (!dir || !paths || !n) {
    fail(EX_BAD_USAGE);
    return;
  }
  for (unsigned i = 0; i < n; i++) {
    base = strrchr(paths[i], '/');
    snprintf(out, sizeof out, "%s/%s.xml", dir, base ? base + 1 : paths[i]);
    if (!(sig = xades(card, out, paths + i, 1, level))) return;
    obj_free(sig);
  }
}

#define SIGN_XADES(V, LEVEL) \
  Obj *DRARAREL_EIDCard_SignXades##V(Obj *card, const char *out, const char **paths, unsigned n) { \
    return xades(card, out, paths, n, LEVEL); } \
  void DRARAREL_EIDCard_SignXades##V##Individual(Obj *card, const char *dir, const char **paths, unsigned n) { \
    xades_each(card, dir, paths, n, LEVEL); }
SIGN_XADES(, XADES) SIGN_XADES(T, XADES_T) SIGN_XADES(A, XADES_A)

Obj *new_DRARAREL_PDFSignature(const char *path) {
  Obj *o;
  if (!path) return fail(EX_BAD_USAGE);
  o = obj_new();
  o->text = strdup(path);
  return o;
}

/* Writes out as the PDF's bytes followed by a signature record; placement says where it stands. */
static int sign_pdf(Obj *card, Obj *pdf, int page, const char *placement, const char *location,
                    const char *reason, const char *out) {
  size_t n, size;
  unsigned char *data;
  char *name, *doc;
  FILE *f;
  int ok;
  if (!pdf || page < 1 || !out) {
    fail(EX_BAD_USAGE);
    return -1;
  }
  if (!(name = signer(card))) return -1;
  if (!(data = slurp(pdf->text, &n))) {
    free(name);
    fail(EX_BAD_TRANSACTION);
    return -1;
  }
  f = open_memstream(&doc, &size);
  fwrite(data, 1, n, f);
  fprintf(f, "\n%%%%Signature /Page %d %s /Location (%s) /Reason (%s) /Signer (%s)\n", page, placement,
          location ? location : "", reason ? reason : "", name);
  fclose(f);
  ok = write_file(out, doc, size);
  free(data);
  free(name);
  free(doc);
  return ok ? 0 : -1;
}

int DRARAREL_EIDCard_SignPDF__SWIG_0(Obj *card, Obj *pdf, int page, int sector, int landscape,
                                     const char *location, const char *reason, const char *out) {
  char placement[64];
  snprintf(placement, sizeof placement, "/Sector %d /Landscape %s", sector, landscape ? "true" : "false");
  return sign_pdf(card, pdf, page, placement, location, reason, out);
}

int DRARAREL_EIDCard_SignPDF__SWIG_1(Obj *card, Obj *pdf, int page, double x, double y,
                                     const char *location, const char *reason, const char *out) {
  char placement[96];
  snprintf(placement, sizeof placement, "/X %g /Y %g", x, y);
  return sign_pdf(card, pdf, page, placement, location, reason, out);
}

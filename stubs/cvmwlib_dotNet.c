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
#include <wchar.h>

/* One native object of any class; each class uses the fields it needs, and every delete frees it. */
typedef struct Obj {
  int code;                /* error: its code */
  char *text;              /* config: the name */
  char *section, *def;     /* config: the section and the default; setting: section and value */
  unsigned char *data;     /* byte array: the bytes, NUL-terminated */
  size_t len;
  struct Obj *next;        /* lists: settings */
} Obj;

static void obj_free(Obj *o) {
  if (!o) return;
  free(o->text);
  free(o->section);
  free(o->def);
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

/* The known settings, by DRARAREL_Param: name, section and default. */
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

/* The test mode is the setting of DRARAREL_PARAM_GENERAL_TESTMODE. */
void DRARAREL_Config_SetTestMode(int on) { set(known[1][1], known[1][0], on ? "1" : "0"); }

/* A stand-in for the GraphicsDevice ActiveX control, which can't be had on this machine. Mono
 * creates a [ComImport] class by calling CoCreateInstance from ole32.dll, which on Linux it looks
 * up as libole32.so: so this library is named ole32 and exports that one function, which makes
 * the control for GraphicsDeviceClass's CLSID. The control keeps its colours, connector and device
 * name and answers the members of _GraphicsDevice and GraphicsDevice___v0 in their vtable order.
 * Build: cc -shared -fPIC -o stubs/libole32.so stubs/ole32.c */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t Data1; uint16_t Data2, Data3; uint8_t Data4[8]; } GUID;

#define S_OK ((HRESULT) 0)
#define E_NOTIMPL ((HRESULT) 0x80004001)
#define E_NOINTERFACE ((HRESULT) 0x80004002)
#define E_FAIL ((HRESULT) 0x80004005)
#define CLASS_E_CLASSNOTAVAILABLE ((HRESULT) 0x80040111)

static const GUID CLSID_GraphicsDeviceClass = { 0xA3B385A8, 0xBD93, 0x4FB8, { 0xAB, 0x30, 0xFD, 0xDE, 0x93, 0x20, 0xE0, 0xB0 } };
static const GUID IID_IUnknown = { 0x00000000, 0x0000, 0x0000, { 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46 } };
static const GUID IID_IDispatch = { 0x00020400, 0x0000, 0x0000, { 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46 } };
static const GUID IID__GraphicsDevice = { 0x0A898677, 0xE424, 0x414A, { 0x8D, 0xD0, 0xD7, 0x0B, 0xD5, 0x2A, 0x97, 0x38 } };
static const GUID IID_GraphicsDevice___v0 = { 0xC0CC0307, 0x8E07, 0x440E, { 0x97, 0x1D, 0x77, 0xEC, 0xD3, 0xAC, 0x6E, 0x99 } };

/* Any COM object, such as the connector: only its IUnknown slots are used. */
typedef struct Unknown {
  const struct {
    HRESULT (*QueryInterface)(struct Unknown *, const GUID *, void **);
    uint32_t (*AddRef)(struct Unknown *);
    uint32_t (*Release)(struct Unknown *);
  } *vtbl;
} Unknown;

/* One interface of the control: its vtable and the control it belongs to. */
typedef struct Interface {
  void *const *vtbl;
  struct Control *self;
} Interface;

typedef struct Control {
  Interface dual; /* IUnknown, IDispatch and _GraphicsDevice */
  Interface v0;   /* GraphicsDevice___v0 */
  uint32_t refs;
  uint32_t BackColor, BorderColor, FillColor, ForeColor;
  Unknown *connector;
  uint16_t *name; /* UTF-16 */
  uint32_t name_length;
  int added;
} Control;

static uint32_t AddRef(Interface *p) {
  return ++p->self->refs;
}

static uint32_t Release(Interface *p) {
  Control *c = p->self;
  uint32_t refs = --c->refs;
  if (refs == 0) {
    if (c->connector)
      c->connector->vtbl->Release(c->connector);
    free(c->name);
    free(c);
  }
  return refs;
}

static HRESULT QueryInterface(Interface *p, const GUID *riid, void **out) {
  Control *c = p->self;
  if (!memcmp(riid, &IID_IUnknown, sizeof(GUID)) || !memcmp(riid, &IID_IDispatch, sizeof(GUID))
      || !memcmp(riid, &IID__GraphicsDevice, sizeof(GUID)))
    *out = &c->dual;
  else if (!memcmp(riid, &IID_GraphicsDevice___v0, sizeof(GUID)))
    *out = &c->v0;
  else {
    *out = NULL;
    return E_NOINTERFACE;
  }
  AddRef(p);
  return S_OK;
}

/* GetTypeInfoCount, GetTypeInfo, GetIDsOfNames and Invoke: the caller cleans the stack. */
static HRESULT NotImplemented(void) {
  return E_NOTIMPL;
}

static HRESULT AddToConnector(Interface *p) {
  Control *c = p->self;
  if (!c->connector || c->name_length == 0)
    return E_FAIL;
  c->added = 1;
  return S_OK;
}

static HRESULT RemoveFromConnector(Interface *p) {
  p->self->added = 0;
  return S_OK;
}

#define COLOUR(name) \
  static HRESULT get_##name(Interface *p, uint32_t *out) { *out = p->self->name; return S_OK; } \
  static HRESULT set_##name(Interface *p, uint32_t *in) { p->self->name = *in; return S_OK; }
COLOUR(BackColor)
COLOUR(BorderColor)
COLOUR(FillColor)
COLOUR(ForeColor)

static HRESULT get_RealDevice(Interface *p, Unknown **out) {
  Control *c = p->self;
  *out = c->added ? c->connector : NULL;
  if (*out)
    (*out)->vtbl->AddRef(*out);
  return S_OK;
}

static HRESULT set_Connector(Interface *p, Unknown **in) {
  Control *c = p->self;
  if (*in)
    (*in)->vtbl->AddRef(*in);
  if (c->connector)
    c->connector->vtbl->Release(c->connector);
  c->connector = *in;
  return S_OK;
}

/* A BSTR holds its length in bytes in the four bytes before it. */
static HRESULT set_DeviceName(Interface *p, uint16_t **in) {
  Control *c = p->self;
  uint32_t bytes = *in ? ((uint32_t *) *in)[-1] : 0;
  uint16_t *name = malloc(bytes + sizeof(uint16_t));
  if (!name)
    return E_FAIL;
  memcpy(name, *in, bytes);
  name[bytes / sizeof(uint16_t)] = 0;
  free(c->name);
  c->name = name;
  c->name_length = bytes / sizeof(uint16_t);
  return S_OK;
}

#define IUNKNOWN_AND_IDISPATCH \
  (void *) QueryInterface, (void *) AddRef, (void *) Release, \
  (void *) NotImplemented, (void *) NotImplemented, (void *) NotImplemented, (void *) NotImplemented
#define GRAPHICS_DEVICE_MEMBERS \
  (void *) AddToConnector, (void *) RemoveFromConnector, \
  (void *) get_BackColor, (void *) set_BackColor, (void *) get_BorderColor, (void *) set_BorderColor, \
  (void *) get_FillColor, (void *) set_FillColor, (void *) get_ForeColor, (void *) set_ForeColor

static void *const dual_vtbl[] = { IUNKNOWN_AND_IDISPATCH, GRAPHICS_DEVICE_MEMBERS };
static void *const v0_vtbl[] = {
  IUNKNOWN_AND_IDISPATCH,
  (void *) get_RealDevice, (void *) set_Connector, (void *) set_DeviceName,
  GRAPHICS_DEVICE_MEMBERS
};

HRESULT CoCreateInstance(const GUID *rclsid, void *outer, uint32_t context, const GUID *riid, void **out) {
  (void) outer;
  (void) context;
  *out = NULL;
  if (memcmp(rclsid, &CLSID_GraphicsDeviceClass, sizeof(GUID)))
    return CLASS_E_CLASSNOTAVAILABLE;
  Control *c = calloc(1, sizeof(Control));
  if (!c)
    return E_FAIL;
  c->dual = (Interface) { dual_vtbl, c };
  c->v0 = (Interface) { v0_vtbl, c };
  c->refs = 1;
  HRESULT hr = QueryInterface(&c->dual, riid, out);
  Release(&c->dual);
  return hr;
}

/* Stand-in for fusion.dll, which Windows has and Linux lacks. CreateAssemblyCache hands back an
   IAssemblyCache whose QueryAssemblyInfo looks the assembly name up as a folder in Mono's GAC:
   /usr/lib/mono/gac, then lib/mono/gac under each prefix in MONO_GAC_PREFIX.
   BririRia.csproj builds it with gcc into libfusion.so beside the exe. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <sys/stat.h>

/* HRESULTs go back sign-extended to pointer width, as the project reads them as IntPtr */
#define S_OK ((intptr_t)0)
#define E_FILE_NOT_FOUND ((intptr_t)(int32_t)0x80070002)

typedef struct
{
    uint32_t cbAssemblyInfo;
    uint32_t dwAssemblyFlags;
    uint64_t uliAssemblySizeInKB;
    uint16_t *pszCurrentAssemblyPathBuf;
    uint32_t cchBuf;
} ASSEMBLY_INFO;

typedef struct AssemblyCache AssemblyCache;

typedef struct
{
    intptr_t (*QueryInterface)(AssemblyCache *self, const void *riid, void **ppv);
    uint32_t (*AddRef)(AssemblyCache *self);
    uint32_t (*Release)(AssemblyCache *self);
    void *UninstallAssembly; /* not called by the project */
    intptr_t (*QueryAssemblyInfo)(AssemblyCache *self, uint32_t flags, const uint16_t *name, ASSEMBLY_INFO *info);
} AssemblyCacheVtbl;

struct AssemblyCache
{
    const AssemblyCacheVtbl *vtbl;
};

static intptr_t QueryInterface(AssemblyCache *self, const void *riid, void **ppv)
{
    *ppv = self;
    return S_OK;
}

/* The one cache object lives as long as the process */
static uint32_t AddRef(AssemblyCache *self)
{
    return 1;
}

static uint32_t Release(AssemblyCache *self)
{
    return 1;
}

/* Writes gac/name into the caller's buffer when that folder exists under root */
static int FindInGac(const char *root, const char *name, ASSEMBLY_INFO *info)
{
    char path[4096];
    struct stat st;
    size_t i;

    snprintf(path, sizeof path, "%s/%s", root, name);
    if (stat(path, &st) != 0 || !S_ISDIR(st.st_mode))
        return 0;
    for (i = 0; path[i] && i + 1 < info->cchBuf; i++)
        info->pszCurrentAssemblyPathBuf[i] = (unsigned char)path[i];
    if (info->cchBuf > 0)
        info->pszCurrentAssemblyPathBuf[i] = 0;
    return 1;
}

static intptr_t QueryAssemblyInfo(AssemblyCache *self, uint32_t flags, const uint16_t *name, ASSEMBLY_INFO *info)
{
    char asmName[1024], root[4096];
    const char *prefixes = getenv("MONO_GAC_PREFIX");
    size_t i;

    for (i = 0; name[i] && i + 1 < sizeof asmName; i++)
        asmName[i] = (char)name[i];
    asmName[i] = 0;

    if (FindInGac("/usr/lib/mono/gac", asmName, info))
        return S_OK;
    while (prefixes && *prefixes)
    {
        size_t len = strcspn(prefixes, ":");
        snprintf(root, sizeof root, "%.*s/lib/mono/gac", (int)len, prefixes);
        if (len > 0 && FindInGac(root, asmName, info))
            return S_OK;
        prefixes += len + (prefixes[len] == ':');
    }
    return E_FILE_NOT_FOUND;
}

static const AssemblyCacheVtbl objVtbl = { QueryInterface, AddRef, Release, NULL, QueryAssemblyInfo };
static AssemblyCache objCache = { &objVtbl };

intptr_t CreateAssemblyCache(AssemblyCache **ppAsmCache, uint32_t reserved)
{
    *ppAsmCache = &objCache;
    return S_OK;
}

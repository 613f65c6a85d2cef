/* Stand-in for the image system's two native client DLLs that LorveRel/ImageInterFace.cs calls:
 * WriteDllReg.dll (WriteDllReg: registers the image server's address) and imagepath2.dll
 * (getimagepath: fetches a customer's images into a local folder, with an index.xml).
 * Built with gcc into libimagesys.so by stubs/Stubs.csproj, copied beside the program, and mapped
 * to both DLL names by the <dllmap> lines of the program's config (src/App.config).
 *
 * The image server is a folder on this machine, the image store: the setting "ImageStore" in
 * ImageManage.exe.config beside this library (a plain path, relative to that folder or absolute;
 * empty: the folder "imagestore" beside it) holds one folder per customer number with that
 * customer's image files. An image's sort is its file name without the extension.
 * Mono passes the strings as UTF-8 char*; the bool results are marshalled as 4-byte ints. */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

static char server_ip[256];
static char server_port[32];

/* Registers the image server; the stand-in only keeps the address. */
int WriteDllReg(const char *ip, const char *port)
{
    if (ip == NULL || *ip == 0) return 0;
    snprintf(server_ip, sizeof server_ip, "%s", ip);
    snprintf(server_port, sizeof server_port, "%s", port ? port : "");
    return 1;
}

/* The image store folder, from the setting "ImageStore" of the program's config beside us. */
static void image_store(char *out, size_t size)
{
    char dir[PATH_MAX] = ".", value[PATH_MAX] = "", conf[PATH_MAX + 32], line[4096];
    Dl_info info;
    if (dladdr((void *)image_store, &info) && info.dli_fname && realpath(info.dli_fname, dir)) {
        char *slash = strrchr(dir, '/');
        if (slash) *slash = 0;
    }
    snprintf(conf, sizeof conf, "%s/ImageManage.exe.config", dir);
    FILE *f = fopen(conf, "r");
    while (f && fgets(line, sizeof line, f)) {
        char *v = strstr(line, "key=\"ImageStore\"");
        if (v && (v = strstr(v, "value=\"")) != NULL) {
            v += 7;
            char *end = strchr(v, '"');
            if (end) *end = 0;
            snprintf(value, sizeof value, "%s", v);
            break;
        }
    }
    if (f) fclose(f);
    if (*value == 0) snprintf(out, size, "%s/imagestore", dir);
    else if (*value == '/') snprintf(out, size, "%s", value);
    else snprintf(out, size, "%s/%s", dir, value);
}

static int is_image(const struct dirent *e)
{
    static const char *exts[] = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff" };
    const char *dot = strrchr(e->d_name, '.');
    if (dot == NULL || dot == e->d_name) return 0;
    for (size_t i = 0; i < sizeof exts / sizeof *exts; i++)
        if (strcasecmp(dot, exts[i]) == 0) return 1;
    return 0;
}

static int copy_file(const char *from, const char *to)
{
    char buf[65536];
    size_t n;
    int ok = 1;
    FILE *in = fopen(from, "rb");
    if (in == NULL) return 0;
    FILE *out = fopen(to, "wb");
    if (out == NULL) { fclose(in); return 0; }
    while ((n = fread(buf, 1, sizeof buf, in)) > 0)
        if (fwrite(buf, 1, n, out) != n) { ok = 0; break; }
    if (ferror(in)) ok = 0;
    fclose(in);
    if (fclose(out) != 0) ok = 0;
    return ok;
}

/* Writes s as an XML attribute value. */
static void xml_attr(FILE *f, const char *name, const char *s, size_t len)
{
    fprintf(f, " %s=\"", name);
    for (size_t i = 0; i < len && s[i]; i++) {
        switch (s[i]) {
        case '&': fputs("&amp;", f); break;
        case '<': fputs("&lt;", f); break;
        case '>': fputs("&gt;", f); break;
        case '"': fputs("&quot;", f); break;
        default: fputc(s[i], f);
        }
    }
    fputc('"', f);
}

/* Copies the customer's images whose sort starts with strimagesort (all when it is empty) from
 * the image store into <strimagepath>/<strCustNo>/ and lists them in index.xml there as
 * <image sort="..." path="..."/>. False when there is no server, no such customer or no image. */
int getimagepath(const char *custno, const char *imagepath, const char *sort)
{
    char store[PATH_MAX], from[PATH_MAX * 3], dest[PATH_MAX * 2], to[PATH_MAX * 3];
    struct dirent **names;
    struct stat st;
    int count, found = 0, len;
    if (*server_ip == 0 || custno == NULL || *custno == 0 || imagepath == NULL || *imagepath == 0)
        return 0;
    if (strchr(custno, '/') || strcmp(custno, ".") == 0 || strcmp(custno, "..") == 0) return 0;
    if (sort == NULL) sort = "";

    image_store(store, sizeof store);
    snprintf(from, sizeof from, "%s/%s", store, custno);
    count = scandir(from, &names, is_image, alphasort);
    if (count < 0) return 0;
    for (len = strlen(imagepath); len > 1 && imagepath[len - 1] == '/'; len--) {}
    snprintf(dest, sizeof dest, "%.*s/%s", len, imagepath, custno);
    mkdir(dest, 0777);
    snprintf(to, sizeof to, "%s/index.xml.part", dest);
    FILE *index = fopen(to, "w");
    if (index != NULL)
        fprintf(index, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<images>\n");
    for (int i = 0; i < count; i++) {
        const char *name = names[i]->d_name;
        size_t sortlen = strrchr(name, '.') - name;
        snprintf(from, sizeof from, "%s/%s/%s", store, custno, name);
        snprintf(to, sizeof to, "%s/%s", dest, name);
        if (index != NULL && strncmp(name, sort, strlen(sort)) == 0
            && stat(from, &st) == 0 && S_ISREG(st.st_mode) && copy_file(from, to)) {
            fputs("  <image", index);
            xml_attr(index, "sort", name, sortlen);
            xml_attr(index, "path", to, strlen(to));
            fputs(" />\n", index);
            found++;
        }
        free(names[i]);
    }
    free(names);
    if (index == NULL) return 0;
    fputs("</images>\n", index);
    if (fclose(index) != 0) return 0;
    snprintf(from, sizeof from, "%s/index.xml.part", dest);
    snprintf(to, sizeof to, "%s/index.xml", dest);
    if (rename(from, to) != 0) return 0;
    return found > 0;
}

/* A stand-in for the label printer's library ZMPCL.dll, written from the imports in
 * DLLPrinterHelper.cs (mono loads it as libZMPCL.so next to the assemblies).
 * There is no printer: every call records the command it receives, one line per call,
 * as Name(arg, ...), appended to the text file named by the environment variable
 * CYRIZA_PRINTER_LOG (nothing is written when it is unset), and returns 0 (success).
 * Strings arrive as UTF-8 (the imports use the default ANSI marshalling), those of
 * ZM_DrawTextTrueTypeW as UTF-16 (CharSet.Unicode); all are written as UTF-8
 * in double quotes, with \ " and line breaks escaped; a C# bool arrives as a 4-byte int
 * and is written true/false; a C# char arrives as one byte and is written in single quotes.
 * Buffers the caller passes to be filled (StringBuilder) get an empty string: no tag is read. */
#include <iconv.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>

/* spec: d int, u unsigned int, b bool, c char, s string, o output buffer */
static int record(const char *name, const char *spec, ...)
{
    const char *path = getenv("CYRIZA_PRINTER_LOG");
    FILE *f = NULL;
    va_list ap;
    if (path != NULL && *path != '\0')
        f = fopen(path, "a");
    va_start(ap, spec);
    if (f != NULL)
        fprintf(f, "%s(", name);
    for (const char *p = spec; *p; p++) {
        if (f != NULL && p != spec)
            fputs(", ", f);
        if (*p == 'd') {
            int v = va_arg(ap, int);
            if (f != NULL) fprintf(f, "%d", v);
        } else if (*p == 'u') {
            unsigned int v = va_arg(ap, unsigned int);
            if (f != NULL) fprintf(f, "%u", v);
        } else if (*p == 'b') {
            int v = va_arg(ap, int);
            if (f != NULL) fputs(v ? "true" : "false", f);
        } else if (*p == 'c') {
            int v = va_arg(ap, int);
            if (f != NULL) fprintf(f, "'%c'", (char)v);
        } else if (*p == 'o') {
            char *buf = va_arg(ap, char *);
            if (buf != NULL) buf[0] = '\0';
            if (f != NULL) fputs("out", f);
        } else {
            const char *s = va_arg(ap, const char *);
            if (f == NULL) continue;
            if (s == NULL) { fputs("null", f); continue; }
            fputc('"', f);
            for (; *s; s++) {
                if (*s == '\\' || *s == '"') { fputc('\\', f); fputc(*s, f); }
                else if (*s == '\n') fputs("\\n", f);
                else if (*s == '\r') fputs("\\r", f);
                else fputc(*s, f);
            }
            fputc('"', f);
        }
    }
    va_end(ap);
    if (f != NULL) {
        fputs(")\n", f);
        fclose(f);
    }
    return 0;
}

int OpenPort(int pn) { return record("OpenPort", "d", pn); }
int ZM_SetPrintSpeed(unsigned int px) { return record("ZM_SetPrintSpeed", "u", px); }
int ZM_SetDarkness(unsigned int id) { return record("ZM_SetDarkness", "u", id); }
int ClosePort(void) { return record("ClosePort", ""); }
int ZM_PrintLabel(unsigned int number, unsigned int cpnumber) { return record("ZM_PrintLabel", "uu", number, cpnumber); }

/* a UTF-16 string as UTF-8, in buf */
static const char *utf8(const unsigned short *w, char *buf, size_t size)
{
    size_t len = 0, left = size - 1;
    char *in = (char *)w, *out = buf;
    iconv_t cd;
    if (w == NULL)
        return NULL;
    while (w[len])
        len++;
    len *= 2;
    cd = iconv_open("UTF-8", "UTF-16LE");
    iconv(cd, &in, &len, &out, &left);
    iconv_close(cd);
    *out = '\0';
    return buf;
}

int ZM_DrawTextTrueTypeW(int x, int y, int FHeight, int FWidth, const unsigned short *FType, int Fspin, int FWeight,
                         int FItalic, int FUnline, int FStrikeOut, const unsigned short *id_name, const unsigned short *data)
{
    char font[256], id[256], text[4096];
    return record("ZM_DrawTextTrueTypeW", "ddddsddbbbss", x, y, FHeight, FWidth, utf8(FType, font, sizeof font), Fspin,
                  FWeight, FItalic, FUnline, FStrikeOut, utf8(id_name, id, sizeof id), utf8(data, text, sizeof text));
}

int ZM_DrawBarcode(unsigned int px, unsigned int py, unsigned int pdirec, const char *pCode, unsigned int pHorizontal,
                   unsigned int pVertical, unsigned int pbright, char ptext, const char *pstr)
{
    return record("ZM_DrawBarcode", "uuusuuucs", px, py, pdirec, pCode, pHorizontal, pVertical, pbright, ptext, pstr);
}

int ZM_SetLabelHeight(unsigned int lheight, unsigned int gapH) { return record("ZM_SetLabelHeight", "uu", lheight, gapH); }
int ZM_SetLabelWidth(unsigned int lwidth) { return record("ZM_SetLabelWidth", "u", lwidth); }
int ZM_ClearBuffer(void) { return record("ZM_ClearBuffer", ""); }

int ZM_DrawRectangle(unsigned int px, unsigned int py, unsigned int thickness, unsigned int pEx, unsigned int pEy)
{
    return record("ZM_DrawRectangle", "uuuuu", px, py, thickness, pEx, pEy);
}

int ZM_DrawLineOr(unsigned int px, unsigned int py, unsigned int pLength, unsigned int pH)
{
    return record("ZM_DrawLineOr", "uuuu", px, py, pLength, pH);
}

int ZM_DrawBar2D_QR(unsigned int x, unsigned int y, unsigned int w, unsigned int v, unsigned int o, unsigned int r,
                    unsigned int m, unsigned int g, unsigned int s, const char *pstr)
{
    return record("ZM_DrawBar2D_QR", "uuuuuuuuus", x, y, w, v, o, r, m, g, s, pstr);
}

int ZM_DrawBar2D_Pdf417(unsigned int x, unsigned int y, unsigned int w, unsigned int v, unsigned int s, unsigned int c,
                        unsigned int px, unsigned int py, unsigned int r, unsigned int l, unsigned int t, unsigned int o,
                        const char *pstr)
{
    return record("ZM_DrawBar2D_Pdf417", "uuuuuuuuuuuus", x, y, w, v, s, c, px, py, r, l, t, o, pstr);
}

int ZM_PcxGraphicsDel(const char *pid) { return record("ZM_PcxGraphicsDel", "s", pid); }

int ZM_PcxGraphicsDownload(const char *pcxname, const char *pcxpath)
{
    return record("ZM_PcxGraphicsDownload", "ss", pcxname, pcxpath);
}

int ZM_DrawPcxGraphics(unsigned int px, unsigned int py, const char *gname)
{
    return record("ZM_DrawPcxGraphics", "uus", px, py, gname);
}

int ZM_DrawText(unsigned int px, unsigned int py, unsigned int pdirec, unsigned int pFont, unsigned int pHorizontal,
                unsigned int pVertical, char ptext, const char *pstr)
{
    return record("ZM_DrawText", "uuuuuucs", px, py, pdirec, pFont, pHorizontal, pVertical, ptext, pstr);
}

int ZM_DrawHFRFID_UID(unsigned int px, unsigned int py, unsigned int pdirec, unsigned int pFont, unsigned int pHorizontal,
                      unsigned int pVertical, unsigned int pPort, char ptext, int PrintEn, const char *pstr)
{
    return record("ZM_DrawHFRFID_UID", "uuuuuuucbs", px, py, pdirec, pFont, pHorizontal, pVertical, pPort, ptext,
                  PrintEn, pstr);
}

int ZM_HF_GetTagInfo(int nDataBlock, int Port, int nRFPower, int bFeed, int FirstBlock, int BlockNum, char *GetData,
                     int timeout_ms)
{
    return record("ZM_HF_GetTagInfo", "dddbddod", nDataBlock, Port, nRFPower, bFeed, FirstBlock, BlockNum, GetData,
                  timeout_ms);
}

int ZM_GetHfRfidUID_Usb(int Port, char *GetData, int timeout_ms)
{
    return record("ZM_GetHfRfidUID_Usb", "dod", Port, GetData, timeout_ms);
}

int ZM_HF_RfidFormat(int Format, int RfType, int ErrTimes, int Power)
{
    return record("ZM_HF_RfidFormat", "dddd", Format, RfType, ErrTimes, Power);
}

int ZM_DrawHFRFID_UID_EX(unsigned int px, unsigned int py, unsigned int pdirec, unsigned int pFont,
                         unsigned int pHorizontal, unsigned int pVertical, unsigned int pPort, char ptext, int PrintEn,
                         const char *pstr, const char *pError)
{
    return record("ZM_DrawHFRFID_UID_EX", "uuuuuuucbss", px, py, pdirec, pFont, pHorizontal, pVertical, pPort, ptext,
                  PrintEn, pstr, pError);
}

int ZM_HF_RW_RfidData(unsigned int RWFormat, unsigned int FirstBlock, unsigned int BlockNum, const char *pstr)
{
    return record("ZM_HF_RW_RfidData", "uuus", RWFormat, FirstBlock, BlockNum, pstr);
}

int ZM_SetRFTagPassWLock(int Mode, int Area, const char *pstr)
{
    return record("ZM_SetRFTagPassWLock", "dds", Mode, Area, pstr);
}

int ZM_RW_RfidFormat(int RWMode, int Format, int StartBlock, int DataNum, int Area, const char *pstr)
{
    return record("ZM_RW_RfidFormat", "ddddds", RWMode, Format, StartBlock, DataNum, Area, pstr);
}

/*
 * Shared by the stand-ins for cfmain's native layer (CFWRP_CS, CFWRPDR_CS, CFWRPAR_CS): the
 * structures cfmain marshals, the export macro and the copy that fills a caller's string.
 * A C# class with sequential layout arrives as a pointer to its fields in order: a string as
 * char *, an Int32 as int. A string the caller sized for a length dw (InitAllocData, InitPF)
 * holds dw characters and a terminator.
 */
#ifndef CFWRP_H
#define CFWRP_H

#include <string.h>

#ifdef _WIN32
#define CFWRP_EXPORT __declspec(dllexport)
#define CFWRP_CALL __stdcall
#else
#define CFWRP_EXPORT __attribute__((visibility("default")))
#define CFWRP_CALL
#endif

/* Error codes: a Mem call before its Get call, and an index past the last item. */
#define CFWRP_ERR_NOT_READ 1
#define CFWRP_ERR_INDEX 2

/* Copies src into dst, which holds size characters and a terminator, cutting what doesn't fit. */
static inline void cfwrp_copy(char *dst, int size, const char *src)
{
	size_t n = strlen(src);
	if (dst == NULL || size < 0) {
		return;
	}
	if (n > (size_t)size) {
		n = (size_t)size;
	}
	memcpy(dst, src, n);
	dst[n] = '\0';
}

#endif

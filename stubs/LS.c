/* Stand-in for the native LS library: an owner is its reference count. */
#include <stdlib.h>

int *CreateLSOwner() { int *p = malloc(sizeof *p); *p = 1; return p; }
void lsOwnerAddRef(int *p) { ++*p; }
void lsOwnerRelease(int *p) { if (--*p == 0) free(p); }
void DestroyLSOwner(int *p) { free(p); }
int *CreateLSStringList() { return calloc(1, sizeof(int)); }
void DestroyLSStringList(int *p) { free(p); }

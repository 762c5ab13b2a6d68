/* Stand-in for msvcr110_clr0400.dll, the C runtime that Module calls: operator new and delete,
   and the string errors that basic_string raises. strlen and memmove come from the C library
   that this file links. */
#include <stdio.h>
#include <stdlib.h>

void *new(unsigned size)
{
    return malloc(size);
}

void delete(void *p)
{
    free(p);
}

/* Nothing catches these errors, so they end the program as an uncaught C++ exception does. */
void StringLengthError(void *string)
{
    fputs("string too long\n", stderr);
    abort();
}

void StringRangeError(void *string)
{
    fputs("invalid string position\n", stderr);
    abort();
}

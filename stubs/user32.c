/* Stand-in for Windows' user32.dll ClipCursor, which CursorGuardRail calls through
 * [DllImport("user32.dll")]. There is no Windows cursor clip here: it keeps the rectangle and
 * prints each change to stderr, as "ClipCursor(left, top, right, bottom)" or "ClipCursor(NULL)".
 * Built into libuser32.so by CursorGuardRail.csproj. */
#include <stdio.h>

typedef struct { int left, top, right, bottom; } RECT;

static RECT clip;
static int clipped = -1; /* unknown until the first call, which always prints */

int ClipCursor(const RECT *rect)
{
    if (rect == NULL) {
        if (clipped != 0) fprintf(stderr, "ClipCursor(NULL)\n");
        clipped = 0;
        return 1;
    }
    if (clipped != 1 || rect->left != clip.left || rect->top != clip.top || rect->right != clip.right || rect->bottom != clip.bottom) {
        fprintf(stderr, "ClipCursor(%d, %d, %d, %d)\n", rect->left, rect->top, rect->right, rect->bottom);
    }
    clip = *rect;
    clipped = 1;
    return 1;
}

/* Stand-in for the Windows gdi32.dll: CreateRoundRectRgn only, as the code declares it (005 Balloon/WinApi/Win32Helper.cs;
   nothing calls it). The region handle it gives is a block holding the rectangle and the corner ellipse; nothing
   draws with it here, since the windows are Mono's. */
#include <stdint.h>
#include <stdlib.h>

typedef struct { int32_t left, top, right, bottom, ellipse_width, ellipse_height; } ROUNDRECTRGN;

void *CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse)
{
    ROUNDRECTRGN *region = malloc(sizeof *region);
    if (!region)
        return 0;
    region->left = nLeftRect;
    region->top = nTopRect;
    region->right = nRightRect;
    region->bottom = nBottomRect;
    region->ellipse_width = nWidthEllipse;
    region->ellipse_height = nHeightEllipse;
    return region;
}

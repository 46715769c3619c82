/* Stand-in for the Windows user32.dll cursor calls that GUIsetting imports: one stored cursor point. */
typedef struct { int x, y; } POINT;
static POINT cursor;

int GetCursorPos(POINT *point) { *point = cursor; return 1; }

int SetCursorPos(int x, int y) { cursor.x = x; cursor.y = y; return 1; }

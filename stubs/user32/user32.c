/*
 * Stand-in for user32's window placement calls where there is no Windows: GetWindowPlacement and
 * SetWindowPlacement keep each window handle's placement in memory. A handle whose placement was
 * never set has a normal placement at the origin. Mono loads this library for "user32.dll".
 */
#include <errno.h>
#include <stdint.h>
#include <stdlib.h>

typedef struct {
    int32_t length, flags, show_command;
    int32_t min_x, min_y, max_x, max_y;
    int32_t left, top, right, bottom;
} WINDOWPLACEMENT;

struct placement_entry {
    void *window;
    WINDOWPLACEMENT placement;
    struct placement_entry *next;
};

static struct placement_entry *entries;

static struct placement_entry *find(void *window)
{
    struct placement_entry *entry;
    for (entry = entries; entry != NULL; entry = entry->next)
        if (entry->window == window)
            return entry;
    return NULL;
}

static int valid(void *window, const WINDOWPLACEMENT *placement)
{
    if (window == NULL || placement == NULL || placement->length != (int32_t)sizeof(WINDOWPLACEMENT)) {
        errno = EINVAL;
        return 0;
    }
    return 1;
}

int GetWindowPlacement(void *window, WINDOWPLACEMENT *placement)
{
    struct placement_entry *entry;
    if (!valid(window, placement))
        return 0;
    entry = find(window);
    if (entry != NULL) {
        *placement = entry->placement;
    } else {
        WINDOWPLACEMENT normal = { sizeof(WINDOWPLACEMENT), 0, 1, -1, -1, -1, -1, 0, 0, 0, 0 };
        *placement = normal;
    }
    return 1;
}

int SetWindowPlacement(void *window, const WINDOWPLACEMENT *placement)
{
    struct placement_entry *entry;
    if (!valid(window, placement))
        return 0;
    entry = find(window);
    if (entry == NULL) {
        entry = calloc(1, sizeof *entry);
        if (entry == NULL)
            return 0;
        entry->window = window;
        entry->next = entries;
        entries = entry;
    }
    entry->placement = *placement;
    return 1;
}

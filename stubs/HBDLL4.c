/* Stand-in for the native library HBDLL4(1), which can't be had here: its dsRUN hands the work to
 * Debian's DSSP (mkdssp). cstr[0] is a PDB file of ATOM records, cstr[1] the DSSP file to write in
 * the classic layout; both paths come as the program joins them, with backslashes. */
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <sys/wait.h>

static void to_slashes(char *path)
{
    for (; *path; path++)
        if (*path == '\\')
            *path = '/';
}

int dsRUN(char **cstr, int size)
{
    char in[4096], out[4096], copy[4104], line[4096];
    FILE *src, *dst;
    int status = -1;
    pid_t pid;

    snprintf(in, sizeof in, "%s", cstr[0]);
    snprintf(out, sizeof out, "%s", cstr[1]);
    to_slashes(in);
    to_slashes(out);

    /* mkdssp reads a PDB file only when its first line is a HEADER record. */
    snprintf(copy, sizeof copy, "%s.hdr", in);
    src = fopen(in, "r");
    if (src == NULL)
        return -1;
    dst = fopen(copy, "w");
    if (dst == NULL) {
        fclose(src);
        return -1;
    }
    fputs("HEADER\n", dst);
    while (fgets(line, sizeof line, src) != NULL)
        fputs(line, dst);
    fclose(src);
    fclose(dst);

    pid = fork();
    if (pid == 0) {
        execlp("mkdssp", "mkdssp", "--output-format", "dssp", copy, out, (char *)NULL);
        _exit(127);
    }
    if (pid > 0)
        waitpid(pid, &status, 0);
    remove(copy);
    return WIFEXITED(status) ? WEXITSTATUS(status) : -1;
}

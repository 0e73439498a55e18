/* Stand-in for Windows' explorer.exe: a process named explorer that accepts any arguments and
   waits until it is killed. start.sh builds it into stubs/bin as explorer, with explorer.exe
   linked to it. */
#include <unistd.h>

int main(void) {
  for (;;) { pause(); }
}

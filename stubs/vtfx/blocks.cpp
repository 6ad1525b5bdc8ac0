// Stand-in for the native VTFx library: the block kinds, each with its rules and with the one
// routine (io) that saves and loads its whole state.
#include "vtfx.h"

Block* makeBlock(BlockType type) {
  switch (type) {
    default: return nullptr;
  }
}

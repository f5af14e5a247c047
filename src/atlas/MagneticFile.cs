/*
 * Holds the state shared by magnetic file types: file type, channel, size, a register, and the
 * counts of blocks read and written, with the current block starting at 1. The constructor is
 * protected, so only derived classes create instances.
 */
namespace atlas
{
  public class MagneticFile
  {
    protected MagneticFileType magnetic_file_type;
    protected int channel_number;

    protected int current_block;

    protected int blocks_read, blocks_written;
    protected Register reg;
    protected TapePermission permission;
    protected int size;

    protected MagneticFile( MagneticFileType magnetic_file_type, int size,
      Register reg, int channel_number, int blocks_read, int blocks_written )
    {
      this.magnetic_file_type = magnetic_file_type;
      this.channel_number = channel_number;
      this.size = size;
      this.reg = reg;
      current_block = 1;
      this.blocks_read = blocks_read;
      this.blocks_written = blocks_written;
    }

    public MagneticFileType Magnetic_File_Type
    {
      get
      {
        return magnetic_file_type;
      }
    }
  }
}

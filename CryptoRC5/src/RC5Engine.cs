/*
 * Implements an RC5-style block cipher over 32-bit words with 12 rounds and a 16-character key,
 * working on strings held in the InClearText and CryptedText properties. Setting EncryptionKey
 * builds the expanded key table that Encrypt and Decrypt copy and apply, so the key has to be set
 * before either call. Encrypt reads InClearText and writes CryptedText. Decrypt reads CryptedText,
 * clears it and writes InClearText. Both catch any exception and report it by returning false.
 */
using System;

namespace CryptoRC5
{
	/// <summary>
	/// RC5算法
	/// </summary>
	public class RC5Engine
	{
	  //须遵循的标准
	  //作者默认使用版本RC5---32/12/16
	  //1. 分组长度为64位
	  //2. 加密密钥长度为16个字符(即128位)
	  //3. 字(word)大小w＝32位
	  //4. 循环次数r＝12
	  //5. Pw=B7E1516316
	  //6. Q32= 9e3779b916
	  public static int m_nRoundsLen=12;
	  public static int m_nChipherLen=16;
	  public static int m_nInputLen=8;//分组长度---字节为单位
	  public static int m_nWord=32;
	  /// <summary>
	  /// Number of 32-bit words the key packs into, which is (16 - 1 + 4) / 4 = 4 with the
	  /// defaults. Static initializers run once in textual order, so later changes to the fields
	  /// above don't update this value.
	  /// </summary>
	  public static int m_nWordLen=(m_nChipherLen-1+m_nWord/8)/(m_nWord/8);
	  //将字节数组转换成字结构的数组，长度为[b-1+w/8]/(w/8)--------
	  public const uint P32=0xb7e15163;
	  public const uint Q32=0x9e3779b9;

	  private string m_sEncryptionKey=null;
	  /// <summary>
	  /// Expanded key table of 2*(12+1) = 26 words, sized from m_nRoundsLen when the instance is
	  /// created and filled only by the EncryptionKey setter.
	  /// </summary>
	  protected uint[] m_nKeyExpandBox=new uint[2*(m_nRoundsLen+1)];
	  private string m_sInClearText="";
	  private string m_sCryptedText="";
	  public RC5Engine()
	  {
		
	  }
    public bool Encrypt()
    {
      //系统默认为UniCode
      bool bReturn=true;
      try
      {
        int i;
        uint A;
        uint B;
        int j;

        // UTF-16 gives each char two little-endian bytes, so an 8-character block is 16 bytes, and
        // the loop below reads only the even (low) bytes.
        System.Text.Encoding UniCode=System.Text.Encoding.Unicode;
        byte[] bytToInput=UniCode.GetBytes(m_sInClearText);
        byte[] bytOutput=new byte[bytToInput.Length];
        
        uint[] nKeyBox=new uint[m_nKeyExpandBox.Length];
        m_nKeyExpandBox.CopyTo(nKeyBox,0);

        A=0;
        B=0;
       
        // Packs little-endian, taking the low bytes of chars 0-3 into A and of chars 4-7 into B.
        // With "abc" (6 bytes), index 2*0+8 = 8 is already past the end, so the method lands in
        // the catch and returns false.
        for (j=0; j<4; ++j)     // fill A,B from in[0], in[1]
        {
          A += (uint)(bytToInput[2*j+0] & 0xFF) << ( 8 * j);
          B += (uint)(bytToInput[2*j+8] & 0xFF) << ( 8 * j);
        }
        A += nKeyBox[0] ; 
        B += nKeyBox[1] ;
        
        // Each round XORs one half with the other, rotates it left by the other half (mod 32, see
        // RotL), then adds the next key word, using S[2]..S[25] over rounds 1 to 12.
        for (i=1; i<=m_nRoundsLen; ++i)
        {
          A = A^B;
          A = RotL(A,B,m_nWord) + nKeyBox[2*i]; 
          B = B^A;
          B = RotL(B,A,m_nWord) + nKeyBox[2*i+1]; 
        }
      
        // Only the even positions are written and the odd bytes stay 0, so every output char lies
        // in U+0000..U+00FF and the output has as many chars as the input.
        for (j=0; j<4; ++j) 
        {
          bytOutput[2*j+0] = (byte)((A >> 8 * j) & 0xFF);
        }
        for (j=0; j<4; ++j) 
        {
          bytOutput[2*j+8] = (byte)((B >> 8 * j) & 0xFF);
        }
        char[] chars = new char[UniCode.GetCharCount(bytOutput,0,bytOutput.Length)];
        UniCode.GetChars(bytOutput,0,bytOutput.Length,chars,0);
        m_sCryptedText=new string(chars,0,chars.Length);
      }
      catch
      {
        bReturn=false;
      }
      
      return bReturn;
    }
    
    public bool Decrypt()
    {
      bool bReturn=true;
      try
      {
        int i;
        uint A;
        uint B;
        int j;
        System.Text.Encoding UniCode=System.Text.Encoding.Unicode;
        byte[] bytIn=UniCode.GetBytes(m_sCryptedText);
        // CryptedText is emptied before the work starts, so it stays empty even if decryption then
        // fails.
        m_sCryptedText="";
        byte[] bytOut=new byte[bytIn.Length];

        uint[] nKeyBox=new uint[m_nKeyExpandBox.Length];
        m_nKeyExpandBox.CopyTo(nKeyBox,0);
        
        
        A=0;
        B=0;
        for (j=0; j<4; ++j)     // fill A,B from in[0], in[1]
        {
          A += (uint)(bytIn[2*j+0] & 0xFF) << ( 8 * j);
          B += (uint)(bytIn[2*j+8] & 0xFF) << ( 8 * j);
        }
        // Reverses Encrypt's rounds from 12 down to 1: subtract the key word, rotate right by the
        // other half, then XOR. The subtractions of S[0] and S[1] afterwards undo the initial
        // additions.
        for (i=m_nRoundsLen; i>0; --i)         // do the decryption rounds
        {
          B = B - nKeyBox[2*i+1];
          B = RotR(B,A,m_nWord);
          B = B^A;
          A = A - nKeyBox[2*i];
          A = RotR(A,B,m_nWord);
          A = A^B;
        }
        A -= nKeyBox[0];
        B -= nKeyBox[1];
        for (j=0; j<4; ++j)    // write answer from A,B
      {
        bytOut[2*j+0] = (byte)((A >> 8 * j) & 0xFF);
      }
        for (j=0; j<4; ++j) 
        {
          bytOut[2*j+8] = (byte)((B >> 8 * j) & 0xFF);
        }
        char[] chars = new char[UniCode.GetCharCount(bytOut,0,bytOut.Length)];
        UniCode.GetChars(bytOut,0,bytOut.Length,chars,0);
        m_sInClearText=new string(chars);
      
      }
      catch
      {
        bReturn=false;
      }
      return bReturn;
    }

    public uint RotL(uint x,uint y,int w)
    {
      // Rotates x left by y mod 32 when w = 32. C# masks a uint shift count to its low 5 bits, so
      // y = 35 shifts left by 3 and right by (32-35)&31 = 29. With y = 0 the right shift of 32
      // becomes 0, and x|x returns x unchanged.
      return (x<<(((int)y)&0xFF))|(x>>(w-(int)(y&0xFF)));
    }
    public uint RotR(uint x,uint y,int w)
    {
      // Mirror of RotL that rotates right, relying on the same 5-bit shift-count masking.
      return (x>>(((int)y)&0xFF))|(x<<(w-(int)(y&0xFF)));
    }

    //密钥K为16个字符(16字节)
    public string EncryptionKey
    {
      get
      {
        return m_sEncryptionKey;
      }
      set
      {
        // The table is rebuilt only when the key string changes, so assigning the same key again
        // keeps the existing table.
        if (m_sEncryptionKey != value)
        {
          m_sEncryptionKey=value;
          int nIndex=0;
          int i;
          uint A=0;
          uint B;
          uint C=0;
          System.Text.Encoding Ascii = System.Text.Encoding.ASCII;
          //系统默认为UniCode
          System.Text.Encoding UniCode=System.Text.Encoding.Unicode;

          // Re-encodes the key from UTF-16 to ASCII, so each char contributes exactly one byte.
          byte[] bytEncodeProc=System.Text.Encoding.Convert(UniCode,Ascii,UniCode.GetBytes(m_sEncryptionKey));
          char[] chars = new char[Ascii.GetCharCount(bytEncodeProc,0,bytEncodeProc.Length)];
          Ascii.GetChars(bytEncodeProc,0,bytEncodeProc.Length,chars,0);

          //将K装入数组Word中，长度为c的计算公式
          //c=【b-1+w/8】/(w/8)
          uint[] nWordBox=new uint[m_nWordLen];
          // Packs up to the first 16 chars little-endian: char i lands in word i/4 at bit 8*(i%4).
          // A shorter key leaves the remaining bytes 0, and chars past 16 are ignored.
          for(i=0;i<m_nChipherLen && i<chars.Length;i++)
          {
            B=(uint)(chars[i]&0xFF)<<(8*(i%4));
            nWordBox[i/4]+=B;
          }

          // The table starts at P32, and each following word adds Q32 with wrap-around mod 2^32,
          // so S[1] = P32 + Q32.
          m_nKeyExpandBox[0]=P32;
          //第一扩展密钥
          for(i=1;i<2*(m_nRoundsLen+1);i++)
            m_nKeyExpandBox[i]=m_nKeyExpandBox[i-1]+Q32;         
          
          //调整次数
          int n=2*(m_nRoundsLen+1)<m_nChipherLen?3*m_nChipherLen:6*(m_nRoundsLen+1);
          // n is 6*13 = 78 here, since 26 < 16 is false. Walking both arrays cyclically, each of
          // the 26 table words is mixed 3 times, key words 0 and 1 are mixed 20 times, and key
          // words 2 and 3 are mixed 19 times.
          nIndex=0;
          i=0;
          //最终密钥
          for(;n>0;--n)
          {
            // A and C carry running sums from step to step. The table word is rotated left by 3
            // and the key word by A+C mod 32, and each result is written back before the indices
            // advance.
            A=RotL(m_nKeyExpandBox[nIndex]+A+C,3,m_nWord);
            m_nKeyExpandBox[nIndex]=A;
            C=RotL(nWordBox[i]+A+C,A+C,m_nWord);
            nWordBox[i]=C;
            nIndex=(nIndex+1)%(2*(m_nRoundsLen+1));
            i=(i+1)%m_nWordLen;
          }
        }
      }
    }

    public string InClearText
    {
      get
      {
        return m_sInClearText;
      }
      set
      {
        if (m_sInClearText != value)
      {
        m_sInClearText=value;
      }
      }
    }
    public string CryptedText
    {
      get
      {
        return m_sCryptedText;
      }
      set
      {
         if (m_sCryptedText != value)
        {
          m_sCryptedText=value;
        }
      }
    }
	}
}

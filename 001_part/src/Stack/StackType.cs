/*
 * Defines two values, Item and Block, numbered 0 and 1 by default.
 */
using System.Collections.Generic;

namespace 七日杀工具集.Stack
{
    public enum StackType
    {
        Item,
        Block
    }
}
